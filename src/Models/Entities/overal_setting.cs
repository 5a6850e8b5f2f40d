/*
 * Holds one general setting row: an id, a description, a 64-bit value, an address, an optional tab
 * order and an explanation.
 */
using System;

namespace ZenneVan.Models.Entities
{
    public class overal_setting
    {
        public Int32 id { get; set; }
        public String dis { get; set; }
        public Int64 value { get; set; }
        public String Address { get; set; }
        public Int32? TabOrder { get; set; }
        public String ExternalExplain { get; set; }
    }
}
