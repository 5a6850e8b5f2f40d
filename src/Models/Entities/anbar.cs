using System;

namespace ZenneVan.Models.Entities
{
    /// <summary>
    /// Warehouse record. Its property names follow the column names, so renaming one breaks the
    /// mapping by name.
    /// </summary>
    public class anbar
    {
        /// <summary>
        /// Key column, used as an int.
        /// </summary>
        public Int32 rdf_anbar { get; set; }

        /*کد سيستم فروشگاه به چه فروشگاهي تعلق دارد*/
        public Int32 SysID { get; set; }

        /*نام انبار*/
        public String name { get; set; }

        /*آدرس انبار*/
        public String addre { get; set; }

        /*تاريخ شروع فعاليت انبار*/
        public String start_date { get; set; }

        /*تلفن 1 انبار*/
        public String tell1 { get; set; }

        /*تلفن 2 انبار*/
        public String tell2 { get; set; }

        /*نام انباردار*/
        public String anbardar { get; set; }

        /*انبار فعال يا غير فعال*/
        public Boolean? Active { get; set; }

        /// <summary>
        /// Nullable, so a database null stays distinct from false.
        /// </summary>
        public Boolean? Base { get; set; }

        /// <summary>
        /// Null when no user is linked.
        /// </summary>
        public int? UserID { get; set; }
    }
}
