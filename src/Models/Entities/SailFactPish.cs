/*
 * Holds one invoice header record as a flat set of properties with no logic of its own. It covers
 * amounts, customer and visitor keys, approval, rejection and cancellation stamps, and
 * accounting-document details.
 */
using System;

namespace ZenneVan.Models.Entities
{
    public class SailFactPish
    {
        public int rdf__ { get; set; }
        public Int64 shfacfo { get; set; }

        public String USER__ { get; set; }

        /// <summary>
        /// Dates and times in this class are held as strings, not DateTime, so any parsing or
        /// ordering is left to the code that reads them.
        /// </summary>
        public String date { get; set; }

        public Int32 shmo { get; set; }

        public Decimal barbari { get; set; }

        public String shfacthand { get; set; }

        public Int32 vis_rdf { get; set; }

        public Decimal sumlineall { get; set; }

        public Decimal all { get; set; }

        public Decimal gainall { get; set; }

        public Decimal tafif { get; set; }

        public Decimal jamtakhgh { get; set; }

        public String done_date { get; set; }

        public String panevis { get; set; }

        /// <summary>
        /// These status-like fields are strings rather than booleans, so their allowed values come
        /// from the data source.
        /// </summary>
        public String isret { get; set; }

        public String ismodify { get; set; }

        public String active { get; set; }

        public Int32 modpar { get; set; }

        public Int32 rdf_tahbarg { get; set; }

        /*5.4.24-5.4.9-5.4.9.2-5.4.9.3-5.4.9.1*/
        public Int32 nah_par { get; set; }

        public Int32 mod_darsad_vis { get; set; }

        public String nah_d_text { get; set; }

        public Decimal man_gh { get; set; }

        /*شماره فاکتور خروجی انبار*/
        public Int64 sh_f { get; set; }

        /*شناسايی کاربري که سند حسابداري اين فاکتور را صادر کرده است*/
        public String user_f { get; set; }

        /*DateTime صدور سند حسابداري*/
        public String date_f { get; set; }

        /*تعداد روز تاخير در پرداخت بدهی که باعث ايجاد جريمه روز می شود*/
        public Int32 ted_rooz { get; set; }

        public Int32 taeed { get; set; }

        public String taeedUser { get; set; }

        public Int32 sysid { get; set; }

        /// <summary>
        /// The two approval flags are independent booleans, and each is paired with its own user
        /// and date strings declared below.
        /// </summary>
        public Boolean TaedHesabdari { get; set; }

        public Boolean TaedForush { get; set; }

        public String UserTaedHesabdari { get; set; }

        public String DateTaedHesabdari { get; set; }

        public String UserTaedForush { get; set; }

        public String DateTaedForush { get; set; }

        /// <summary>
        /// Nullable, so a header can exist with no linked visit.
        /// </summary>
        public Int64? VisitID { get; set; }

        public String Stamp { get; set; }

        /// <summary>
        /// Rejected is paired with the user, date and comment strings that follow it.
        /// </summary>
        public Boolean Rejected { get; set; }

        public String RejectedUser { get; set; }

        public String RejectedDate { get; set; }

        public String RejectedComment { get; set; }

        /// <summary>
        /// These keys are nullable, so a header may carry no value for them.
        /// </summary>
        public Int32? taraz_kh_pish { get; set; }

        public String DateRecive { get; set; }

        public String TimeRecive { get; set; }

        public Decimal tax { get; set; }

        public Decimal avarez { get; set; }

        public Int32 rdf_sarbarg { get; set; }

        /// <summary>
        /// Both fields are nullable, unlike most numeric fields here, which read as zero when
        /// unset.
        /// </summary>
        public Int32? MpKol { get; set; }

        public Boolean? MpIsAuto { get; set; }
        /// <summary>
        /// The cancelling user is nullable, and the cancellation server date and time are kept as
        /// two separate strings.
        /// </summary>
        public int? UserIDEbtal { get; set; }
        public string DateServerEbtal { get; set; }
        public string TimeServerEbtal { get; set; }
        public int FactorType { get; set; }
    }
}
