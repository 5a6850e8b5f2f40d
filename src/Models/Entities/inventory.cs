using System;

namespace ZenneVan.Models.Entities
{
    /// <summary>
    /// Product stock record. Property names follow the columns.
    /// </summary>
    public class inventory
    {
        /*کد کالا*/
        public Int64 shka { get; set; }

        /*نام کالا*/
        public String naka { get; set; }

        /*مشخصات کالا*/
        public String coka { get; set; }

        /*کد گروه کالا*/
        public Int32 group_rdf { get; set; }

        /*کد سيستم فروشگاه به چه فروشگاهي تعلق دارد*/
        public Int32 SysID { get; set; }

        /*واحد سنجش محصول*/
        public String vahsanj { get; set; }

        /*موجودي کل در انبارها*/
        public Int64 mohvah { get; set; }

        /*موجودي خالص اتواماسيون*/
        public Decimal mojkavah { get; set; }

        /*موجودي خالص اتواماسيون جزء*/
        public Int32 mojkajoz { get; set; }

        /*نقطه سفارش کالا*/
        public Int32 reopoint { get; set; }

        /*نوع بسته بندي
0: بدون واحد تعداد در بسته بندي
1: دارای واحد تعداد در بسته بندي*/
        public String bastebandi { get; set; }

        /*مقدار پيش فرض بسته بندي*/
        public Decimal tedbastebandi { get; set; }

        /*وزن واحد عمده*/
        public Decimal? vahwe { get; set; }

        /*وزن واحد سفارش*/
        public Decimal vahsp { get; set; }

        /*درصد ويژيتوری*/
        public Decimal? visper { get; set; }

        /*فعال يا غير فعال*/
        public String active { get; set; }

        /*قيمت خريد خالص*/
        public Decimal pure_buy_price { get; set; }

        /*قيمت خريد فاکتور*/
        public Decimal buy_price { get; set; }

        /*قيمت موجودي*/
        public Decimal inventory_price { get; set; }

        /*1.3.6.13-1.3.6.11-5.4.3.2.43-5.4.3.3.43-5.4.3.1-5.4.3.2-5.4.3.3-5.4.3.2.24*/
        public Int32? MODPAR { get; set; }

        /// <summary>
        /// Nullable fields such as this one hold null for a database null. Non-nullable decimals
        /// become 0 when the value is missing.
        /// </summary>
        public Decimal? buyjoz { get; set; }

        public String sharh { get; set; }

        public Int32? min_sef { get; set; }

        public Int32? ted_f_ja { get; set; }

        public Int32? ted_ja { get; set; }

        /// <summary>
        /// Int64, the same width as shka.
        /// </summary>
        public Int64? shka_ja { get; set; }

        public Decimal? barbari_vahed { get; set; }

        public Decimal? ptax { get; set; }

        public Decimal? inventory_price_tax { get; set; }

        public Decimal? maxtafnaghd { get; set; }

        /// <summary>
        /// Nullable int rather than a bool.
        /// </summary>
        public Int32? black_list { get; set; }

        public Decimal? backfine { get; set; }
        /// <summary>
        /// Kept as a string, so no date parsing happens here.
        /// </summary>
        public string ExpirationDate { get; set; }
        /*Kala Ba A.ta.kh*/
        public Decimal? FinalSalePrice { get; set; }

        public Decimal? PAvarez { get; set; }

        public Decimal ImPureBuyPrice { get; set; }

        public Decimal MaxJozForosh { get; set; }

        public Decimal? PerPos { get; set; }

        public Int32? GoodsKindID { get; set; }

        public Int32? BrandID { get; set; }

        /// <summary>
        /// Non-nullable int, defaulting to 0.
        /// </summary>
        public int ShowOrder { get; set; }

        /*درصد تفاوت*/
        public Decimal PerTafifKharid { get; set; }

        public String PromotionText { get; set; }
        public string ProductImage { get; set; }
        /// <summary>
        /// These last fields are decimal, int and decimal in turn. Keep their types in step with
        /// whatever fills them.
        /// </summary>
        public decimal unitStockPerInvoiceTotal { get; set; }
        public int exceptStockPerInvoiceTotal { get; set; }
        public decimal MohvaBasteBandi { get; set; }
    }
}
