/*
 * Holds one customer group record with store ownership and nullable pricing, day-count,
 * account-type, ledger and percentage settings, as plain properties with no logic.
 */
using System;

namespace ZenneVan.Models.Entities
{
    public class custgroup
    {
        public String group_name { get; set; }

        public Int32 group_rdf { get; set; }

        /*کد سيستم فروشگاه به چه فروشگاهي تعلق دارد*/
        public Int32 SysID { get; set; }

        /// <summary>
        /// stdate is a string here, while the goods group entity keeps its start date as DateTime.
        /// </summary>
        public String stdate { get; set; }

        /*1.3.6.11-5.4.3.2.05-1.3.6.9*/
        public Int32? price { get; set; }

        public Int32? ted_rooz { get; set; }

        public Int32? AccType { get; set; }

        public Int64? MoeinID { get; set; }

        public Boolean? Active { get; set; }
        public decimal? PerGain { get; set; }
    }
}
