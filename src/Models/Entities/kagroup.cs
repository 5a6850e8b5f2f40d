using System;

namespace ZenneVan.Models.Entities
{
    /// <summary>
    /// Product group record. Groups can nest through ParentGroupRdf.
    /// </summary>
    public class kagroup
    {
        public Int32 group_rdf { get; set; }

        /*کد سيستم فروشگاه به چه فروشگاهي تعلق دارد*/
        public Int32 SysID { get; set; }

        public String group_name { get; set; }

        /// <summary>
        /// Typed as DateTime, unlike the string dates in other records.
        /// </summary>
        public DateTime stdate { get; set; }

        /// <summary>
        /// Nullable int rather than a bool.
        /// </summary>
        public Int32? CanNegative { get; set; }

        /*در جدول kagroup مشخص کنيد گروه جدبد در گروه چه گروهی قرار بگيرد.*/
        public Int32? ParentGroupRdf { get; set; }

        /*سطح گروه اصلی*/
        public Int32? GroupLevel { get; set; }

        /*"تعيين می کند که آيا برای گروه عکس شناسايی شده است يا خير را مشخص کنيد.
"*/
        public Boolean? hasPic { get; set; }

        /// <summary>
        /// A plain bool, unlike the nullable Active in other records, so a null column cannot map
        /// into it.
        /// </summary>
        public Boolean Active { get; set; }

        public Int32 GroupKalaForoshStatus { get; set; }

        /// <summary>
        /// Defaults to 0.
        /// </summary>
        public Int32 ShowOrder { get; set; }
    }
}
