/*
 * Plain data holder for one bank name record, with a nullable active flag.
 */
using System;

namespace ZenneVan.Models.Entities
{
    public class BANK_NAME
    {
        /*کد رديف*/
        public Int32 RDF { get; set; }
        /*نام بانک*/
        public String NAMES { get; set; }
        public Boolean? Active { get; set; }
    }
}
