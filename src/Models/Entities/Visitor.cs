/*
 * Holds one visitor record as plain properties with no logic: contact details, balance, supervisor
 * link, percentage settings, outstanding-invoice limits, login details and store ownership.
 */
using System;

namespace ZenneVan.Models.Entities
{
    public class Visitor
    {
        public Int32 vis_rdf { get; set; }

        public String vis_name { get; set; }

        public String vis_addre { get; set; }

        public String vis_tell1 { get; set; }

        public String vis_tell2 { get; set; }

        public String vis_cell { get; set; }

        public Decimal vis_man { get; set; }

        public Int32 VIs_region { get; set; }

        public String viss_date { get; set; }

        public String active { get; set; }

        public Int32? vis_city { get; set; }

        public Decimal? h_sabet { get; set; }

        /// <summary>
        /// is_supervisor and active are strings, not booleans. The supervisor key and percentage
        /// that follow are nullable, so a visitor may have no supervisor link.
        /// </summary>
        public String is_supervisor { get; set; }

        public Int32? supervisor_rdf { get; set; }

        public Decimal? supervisor_per { get; set; }

        public Decimal? dar_z { get; set; }

        public Decimal? eteb { get; set; }

        public Decimal? per_p_d_naghd { get; set; }

        /*درصد 2*/
        public Decimal? per_p_d_check { get; set; }

        /*درصد جايزه بازگشت چک به حساب*/
        public Decimal? per_jar_bch { get; set; }

        public Int32? kind { get; set; }

        public Int32? tedad_fmmt { get; set; }

        public Decimal? mab_fmmt { get; set; }

        /// <summary>
        /// Nullable, so a visitor may have no device assigned.
        /// </summary>
        public Int32? rdf_device { get; set; }

        /*تعداد فاکتورهای معوقه مجاز
*/
        public Int32 TedadFactorMojazMande { get; set; }

        /*مبلغ مجاز بدهکاری ويزيتور
*/
        public Decimal MablaghMojazMandeJahatFactorha { get; set; }

        /*ويزيتور پيش فاکتور دار*/
        public Boolean? Type1 { get; set; }

        /*ويزيتور پورسانت دار*/
        public Boolean? Type2 { get; set; }

        /// <summary>
        /// The login name and password travel with the entity as strings. UserID is nullable, so a
        /// visitor need not be tied to a user.
        /// </summary>
        public String Username { get; set; }

        public String Password { get; set; }

        public Int32? UserID { get; set; }

        /*کد سيستم فروشگاه به چه فروشگاهي تعلق دارد*/
        public Int32 SysID { get; set; }
    }
}
