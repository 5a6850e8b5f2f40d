/*
 * Holds one product's stock in one warehouse: the major and minor quantities, the warehouse name
 * and the packing count.
 */
using System;

namespace ZenneVan.Models.Entities
{
    public class inventory_anbars
    {
        public Int32 rdf_anbars { get; set; }

        public Int64 shka { get; set; }

        public Decimal mojkavah { get; set; }

        public Int32 mojkajoz { get; set; }

        public String name { get; set; }

        public Decimal tedbastebandi { get; set; }
    }
}
