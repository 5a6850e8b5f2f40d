/*
 * Carries a list of result strings alongside a single OldBmaID string.
 */
using System.Collections.Generic;

namespace ZenneVan.Models.DTO
{
    public class BMADTO
    {
        public List<string> Result { get; set; }
        public string OldBmaID { get; set; }
    }
}
