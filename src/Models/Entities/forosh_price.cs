/*
 * Holds one product's sale price tiers as five numbered groups. Each group is a decimal price, an
 * integer and a second decimal that share the same numeric suffix. The record also carries the
 * product name, group key, active flag and price bounds.
 */
using System;

namespace ZenneVan.Models.Entities
{
    public class forosh_price
    {
        /// <summary>
        /// The product key that all five tiers belong to.
        /// </summary>
        public Int64 shka { get; set; }

        public Decimal forosh1 { get; set; }

        public Int32 mp1 { get; set; }

        public Decimal pv1 { get; set; }

        public Decimal forosh2 { get; set; }

        public Int32 mp2 { get; set; }

        public Decimal pv2 { get; set; }

        public Decimal forosh3 { get; set; }

        public Int32 mp3 { get; set; }

        public Decimal pv3 { get; set; }

        public Decimal forosh4 { get; set; }

        public Int32 mp4 { get; set; }

        public Decimal pv4 { get; set; }

        public Decimal forosh5 { get; set; }

        public Int32 mp5 { get; set; }

        public Decimal pv5 { get; set; }

        /*نام کالا*/
        public String naka { get; set; }

        /*کد گروه کالا*/
        public Int32? group_rdf { get; set; }

        /*فعال يا غير فعال*/
        public String active { get; set; }

        /// <summary>
        /// The bounds are non-nullable, so bounds that were never set read as zero.
        /// </summary>
        public decimal MinPrice { get; set; }
        public decimal MaxPrice { get; set; }
    }
}
