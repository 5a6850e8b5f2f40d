using System;

namespace ZenneVan.Models.Entities
{
    /// <summary>
    /// Row of the net sales view: one row per invoice line, with customer, product, rep, warehouse
    /// and driver data flattened in.
    /// </summary>
    public class VWForushKhales
    {
        /// <summary>
        /// Product description text.
        /// </summary>
        public String coka { get; set; }

        /// <summary>
        /// Nullable decimal.
        /// </summary>
        public Decimal? vazn { get; set; }

        /// <summary>
        /// Nullable here, while other records use a non-nullable SysID.
        /// </summary>
        public Int32? sysid { get; set; }

        /// <summary>
        /// Rep name joined in beside vis_rdf.
        /// </summary>
        public String vis_name { get; set; }

        /*کد کالا*/
        public Int64 SHKA { get; set; }

        /*نام کالا*/
        public String naka { get; set; }

        /*کد گروه کالا*/
        public Int32 group_rdf { get; set; }

        /*گروه کالا*/
        public String group_name { get; set; }

        /*شماره فاکتور فروش*/
        public Int64 shfac { get; set; }

        /*توضيحات فاکتور*/
        public String act_dis { get; set; }

        /*تاريخ فاکتور*/
        public String act_date { get; set; }

        /*کاربری که فاکتور را صادر کرده*/
        public String user { get; set; }

        /*کد کاربری که فاکتور صادر کرده*/
        public Int32 UserID { get; set; }

        /*واحد سنجش محصول*/
        public String vahsanj { get; set; }

        /*موجودی در واحد عمده*/
        public Int64 mohvah { get; set; }

        /*موجودي در واحد عمده*/
        public Decimal? tedvah_fel { get; set; }

        /*"درصورت که موجودی نداشته باشد مقداری صفر در این فیلد ثبت می شود
موجودی در واحد جزء"*/
        public Int32? tedjoz_fel { get; set; }

        /*موجودي در بسته بندي*/
        public Decimal? tedbastebandi_fel { get; set; }

        /*قیمت فروش واحد جزء*/
        public Decimal JOZPRICE { get; set; }

        /*قیمت فروش واحد عمده*/
        public Decimal? VAHPRICE { get; set; }

        /*شماره سطر فاکتور*/
        public Int32 rdf_kh { get; set; }

        /*درصد تخفیف فاکتور
*/
        public Decimal? pervis { get; set; }

        /// <summary>
        /// Non-nullable, so every row carries a rep key.
        /// </summary>
        public Int32 vis_rdf { get; set; }

        /*نام مشتري*/
        public String moname { get; set; }

        /*کد مشتريMoein*/
        public Int32 shmo { get; set; }

        /*جمع مبلغ برای فاکتور*/
        public Decimal? kol_price { get; set; }

        /// <summary>
        /// Nullable decimals such as this one keep a database null distinct from 0, so totals must
        /// handle null.
        /// </summary>
        public Decimal? Tafif_khales { get; set; }

        /*تفاوت حجمی*/
        public Decimal? TafifHajmi { get; set; }

        /*جمع خالص کالا*/
        public Decimal? kol_price_tafif { get; set; }

        /*تعداد کالا*/
        public Int32 CountKala { get; set; }

        /// <summary>
        /// Nullable decimal.
        /// </summary>
        public Decimal? Vis_sahm { get; set; }

        /*وضعیت پرداخت
"1= پرداخت شده
2 پرداخت نشده"*/
        public Int32? Status { get; set; }

        /// <summary>
        /// Nullable int.
        /// </summary>
        public Int32? sh_taraz_kh { get; set; }

        /*تفاوت*/
        public Decimal? pertaf { get; set; }

        /*کد انبار*/
        public Int32 rdf_anbar { get; set; }

        /*نام انبار*/
        public String name { get; set; }

        /*کد راننده بارگیری*/
        public Int32? rdf_driver { get; set; }

        /*نام و نام خانوادگی راننده*/
        public String driver_name { get; set; }

        /*کد مامور پخش*/
        public Int32? rdf_mamorp { get; set; }

        /*نام و نام خانوادگی مامور پخش*/
        public String mamorp_name { get; set; }

        /*کد کالا در اختیار گذاشته شده*/
        public String code { get; set; }

        /// <summary>
        /// Nullable decimal, while the header record SailFactPish holds barbari as a non-nullable
        /// decimal.
        /// </summary>
        public Decimal? barbari { get; set; }

        /*مبلغ مالیات کالا
ستون مبلغ مالیاتptax
نام جدول	forosh_kh
ستون توضیحات سند	"مبلغ محاسبه شده مالیات افزوده کالا، بر اساس نرخ مالیات افزوده رسته کالایی کالا و میزان مالیات خالص جمع سطوح فاکتور"نام ستون انگلیسی	ptax
نوع	int
"بر اساس تنظيمات سيستم
آيا مبلغ خالص فاکتور فروش محاسبه شده تا اين مرحله بايد افزايش يابد
و مبلغ ناويژه کل فاکتور فروش لحاظ گردد؟
نام جدول	sail_fact
ستون توضیحات سند	"صفر: به مبلغ ناخالص فاکتور اعمال نشود
مثبت: جمع به مبلغ ناخالص اعمال گردد"نام ستون انگلیسی	tax
نوع	sum"*/
        public Decimal? ptax { get; set; }

        /*مبلغ عوارض کالا
ستون مبلغ عوارض کالاpavarez
نام جدول	forosh_kh
ستون توضیحات سند	"مبلغ محاسبه شده مالیات بر ارزش افزوده کالا، بر اساس نرخ مالیات بر ارزش افزوده رسته کالایی کالا و میزان مالیات خالص جمع سطوح فاکتور
ستون نام انگلیسی	Pavarez
نوع	float

بر اساس تنظيمات سيستم آيا به مبلغ ناخالص فاکتور فروش در اين مرحله عوارض فاکتور فروش اضافه گردد و مبلغ ناويژه کل فاکتور فروش تغيير يابد؟
نام جدول	sail_fact
ستون توضیحات سند	"صفر: به مبلغ ناخالص فاکتور اعمال نشود
مثبت: جمع به مبلغ ناخالص اعمال گردد"نام ستون انگلیسی	tax"*/
        public Decimal? pavarez { get; set; }

        /*نام کالای وارد شده در فاکتور*/
        public String EnterdNaka { get; set; }

        /*شماره رديف فاکتور*/
        public Int32 rdf__ { get; set; }

        /*کد گروه مشتري*/
        public Int32 custGroupRdf { get; set; }

        /*وزن واحد عمده*/
        public Decimal? vahwe { get; set; }

        /*نوع بسته بندی*/
        public String bastebandi { get; set; }

        /*آدرس مشتری*/
        public String CusAddre { get; set; }

        /*شماره تلفن 1 مشتری*/
        public String CusTell1 { get; set; }

        /*شماره تلفن 2 مشتری*/
        public String CusTell2 { get; set; }

        /*مانده مشتری*/
        public Decimal CusMan { get; set; }

        /// <summary>
        /// Nullable decimal amount.
        /// </summary>
        public Decimal? SailMabDaryaftFactor { get; set; }

        /// <summary>
        /// Phone numbers are strings, so leading zeros are kept.
        /// </summary>
        public String CustomerCell { get; set; }

        /// <summary>
        /// Non-nullable route key, while MasirName may be null.
        /// </summary>
        public Int32 RDFMasir { get; set; }

        public String MasirName { get; set; }

        /*کد منطقه مشتری*/
        public Int32 RDFRegion { get; set; }

        /*نام منطقه مشتری*/
        public String RegionName { get; set; }

        /*کد شهر مشتری*/
        public Int32 RDFCity { get; set; }

        /*نام شهر مشتری*/
        public String CityName { get; set; }

        /*کد استان مشتری*/
        public Int32 RDFProvince { get; set; }

        /*نام استان مشتری*/
        public String ProvinceName { get; set; }

        /*نام گروه مشتری*/
        public String CusGroupName { get; set; }

        /// <summary>
        /// Nullable decimal.
        /// </summary>
        public Decimal? KHKol { get; set; }

        /// <summary>
        /// Date kept as a string.
        /// </summary>
        public String DateTasvieh { get; set; }

        /// <summary>
        /// Status kept as a string.
        /// </summary>
        public String TasviehStatus { get; set; }

        /// <summary>
        /// Nullable total.
        /// </summary>
        public Decimal? kol_price_WithTAT { get; set; }

        /// <summary>
        /// Free text.
        /// </summary>
        public String description { get; set; }

        /// <summary>
        /// A plain bool, so it is false when not set.
        /// </summary>
        public Boolean Gift { get; set; }

        /// <summary>
        /// Nullable decimal.
        /// </summary>
        public Decimal? kolpricejayeze { get; set; }

        /// <summary>
        /// A plain decimal, while PromotionValue below is nullable.
        /// </summary>
        public Decimal PerPromotion { get; set; }

        /// <summary>
        /// Nullable decimal.
        /// </summary>
        public Decimal? PromotionValue { get; set; }

        /// <summary>
        /// Int64, the same width as shfac.
        /// </summary>
        public Int64 ShfacTaeedErsal { get; set; }

        /// <summary>
        /// System name joined in from the store record.
        /// </summary>
        public String name_System { get; set; }

        /// <summary>
        /// Time kept as a string.
        /// </summary>
        public String time_ { get; set; }

        /// <summary>
        /// Kept as a string to preserve leading zeros.
        /// </summary>
        public String c_mel { get; set; }

        /*کد اقتصادی مشتری*/
        public String CodeEghtesadi { get; set; }

        /*کد پستی ده رقمی مشتری*/
        public String CodePosti { get; set; }

        /// <summary>
        /// A plain bool.
        /// </summary>
        public Boolean IsNasei { get; set; }

        /// <summary>
        /// Kept as a string.
        /// </summary>
        public String ScalerID { get; set; }

        /*حجم جای مورد نیاز کالا در انبار*/
        public Decimal HajmKala { get; set; }

        /*کد یا سریال کالا در سیستم خارجی*/
        public String KalaID { get; set; }

        /*وضعیت ارسال بار*/
        public String ShippingStatus { get; set; }

        /*کد پستی ده رقمی انبار*/
        public String AnbarCodePosti { get; set; }

        /// <summary>
        /// String code.
        /// </summary>
        public String CodeNaghsh { get; set; }

        /*تعيين می کند که آيا کالا قرار است از سامانه موقعيت مالياتی (مودیان) ارسال شود يا خير*/
        public Boolean Official { get; set; }

        /// <summary>
        /// Non-nullable int, matching FactorType in SailFactPish.
        /// </summary>
        public Int32 FactorType { get; set; }
    }
}
