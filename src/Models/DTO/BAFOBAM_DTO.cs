/*
 * Wraps a list of BAFOBAM_Data records in one property.
 */
using System.Collections.Generic;
using ZenneVan.Models.Data;

namespace ZenneVan.Models.DTO
{
    public class BAFOBAM_DTO
    {
        public List<BAFOBAM_Data> Result_BAFOBAM_Data { get; set; }
    }
}
