using System;

namespace ZenneVan.Models.Entities
{
    /// <summary>
    /// Bank account record. Property names match the columns.
    /// </summary>
    public class BANK
    {
        /*کد رديف*/
        public Int32 RDF { get; set; }
        /// <summary>
        /// Start date kept as a string.
        /// </summary>
        public String START_DATE { get; set; }
        /*مالک حساب*/
        public String OWNER { get; set; }
        /*کد رديف بانک*/
        public String BANKNAME { get; set; }
        /*شماره شعبه بانک*/
        public String SHOBE { get; set; }
        /*آدرس بانک*/
        public String ADDRE { get; set; }
        /*شماره تماس بانک*/
        public String TELL1 { get; set; }
        /// <summary>
        /// Second phone number, optional.
        /// </summary>
        public String TELL2 { get; set; }
        /*شماره حساب*/
        public String SHHE { get; set; }
        /*مبلغ حساب بانکي*/
        public Decimal MAN { get; set; }
        /*کد تفصيلي حسابداري*/
        public String TafsilCode { get; set; }
        /*نوع حساب
1: حساب پس انداز
2: حساب سپرده کوتاه مدت
3: حساب سپرده بلند مدت
4: حساب جاري بدون بهره*/
        public Int32? AccountType { get; set; }
        /*کد شعبه بانک*/
        public Int32? BranchCode { get; set; }
        /*کد رديف تفصيلي حسابداري*/
        public Int64? TafsilID { get; set; }
        /*حساب فعال است؟*/
        public Boolean? Active { get; set; }
        /*کدرديف اختصاصي بانک*/
        public Int32? BankRdf { get; set; }
        /*"حساب مربوط به کارتخوان است
"*/
        public Boolean? IsPos { get; set; }
        /*حساب مربوط به کارت خوان است*/
        public Boolean? IsCard { get; set; }

        /// <summary>
        /// Not nullable here, unlike many other fields, so a null column cannot map into it.
        /// </summary>
        public int UserID { get; set; }
        public int SysID { get; set; }

        /// <summary>
        /// The name is spelled this way in the code. Any mapping by name must use the same
        /// spelling.
        /// </summary>
        public Int64? TafsilIDDeafault { get; set; }
    }
}
