using System;

namespace ZenneVan.Models.Entities
{
    /// <summary>
    /// Store or system record. Property names follow the columns.
    /// </summary>
    public class osystem
    {
        /// <summary>
        /// Key used as SysID by other records.
        /// </summary>
        public int rdf_system { get; set; }
        public string name_System { get; set; }
        public string Address { get; set; }
        public string tel1 { get; set; }
        public string tel2 { get; set; }
        public string fax { get; set; }
        public string sh_sabt { get; set; }
        public string c_egh { get; set; }
        public string c_pos { get; set; }

        /*نوع فروشگاه
0: فروشگاه تک شعبه با يک انبار
1: فروشگاه چند شعبه با يک انبار
2: فروشگاه چند شعبه با چند انبار*/
        public Int32? kind_f { get; set; }

        /// <summary>
        /// Raw bytes, null when absent.
        /// </summary>
        public Byte[] arm_ { get; set; }

        /// <summary>
        /// Nullable decimal.
        /// </summary>
        public Decimal? eteb { get; set; }

        /// <summary>
        /// A plain bool that cannot hold null.
        /// </summary>
        public Boolean Active { get; set; }

        /// <summary>
        /// Non-nullable, defaulting to 0.
        /// </summary>
        public Int32 AnbarRdf { get; set; }
    }
}
