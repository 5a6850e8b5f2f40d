/*
 * Holds one product row: a long ProductID, name and unit strings, price and percentage decimals,
 * and stock and ordering counts, all as auto-properties with no rules linking them.
 */
using System;

namespace ZenneVan.Models.Data
{
    public class Goods
    {
        public long ProductID { get; set; }
        public string ProductName { get; set; }
        public string EvaluationUnit { get; set; }
        public long InUnit { get; set; }
        public bool Active { get; set; }
        public decimal MaxDiscount { get; set; }
        /// <summary>
        /// ExpirationDate is a string, so it is never parsed or checked here.
        /// </summary>
        public string ExpirationDate { get; set; }
        public int ProductGroupID { get; set; }
        public decimal FinalSailPrice { get; set; }
        public string Barcode { get; set; }
        public string SecondEvaluationUnit { get; set; }
        public decimal TaxPercent { get; set; }
        public decimal TollPercent { get; set; }
        public int ShowOrder { get; set; }
        public string PromotionText { get; set; }
        public string ProductImage { get; set; }
        public int LineID { get; set; }
        public decimal unitStockTotal { get; set; }
        public decimal unitStockPerInvoiceTotal { get; set; }
        public int exceptStockTotal { get; set; }
        public int exceptStockPerInvoiceTotal { get; set; }
        public int TedJozInPish { get; set; }
        public decimal TedVahInPish { get; set; }
        /// <summary>
        /// minTedad is a nullable int, so an unset minimum stays null, while maxTedad is a plain
        /// decimal that reads as zero when unset.
        /// </summary>
        public Nullable<int> minTedad { get; set; }
        public decimal maxTedad { get; set; }
        public decimal TedBasteBandi { get; set; }
        public decimal MohvahBasteBandi { get; set; }
    }
}
