/*
 * Row class of the payment list report. ReturnPaymentList reads Hamrah.View_PaymentList with
 * select * and fills these members by column name, and MakeWhere picks its filter columns by
 * looking up these member names.
 */
namespace ZenneVan.Models.Data
{
    /// <summary>
    /// Payment receipt row with its cash, POS, remittance and cheque parts.
    /// </summary>
    public class ManagementPaymentList
    {
        /// <summary>
        /// HasCash, HasPOS, HasRemittance and HasCheque answer the IsNaghd, IsPos, IsHavale and
        /// IsCheque filters: 1 keeps rows whose flag is true, and any other non-zero value keeps
        /// rows whose flag is false.
        /// </summary>
        public bool HasCash { get; set; }
        public bool HasPOS { get; set; }
        public bool HasRemittance { get; set; }
        public bool HasCheque { get; set; }
        public int CustomerId { get; set; }
        public int CustomerGroupId { get; set; }
        public int UserId { get; set; }
        public int DistributorId { get; set; }
        public int DriverId { get; set; }
        public int VisitorId { get; set; }
        public int BringVisitorId { get; set; }
        public int RouteId { get; set; }
        public int RegionId { get; set; }
        public int CityId { get; set; }
        public int ProvinceId { get; set; }
        public string Date { get; set; }
        public long ReceiptCode { get; set; }
        public string Counterparty { get; set; }
        /// <summary>
        /// The price range filter compares this column and not ChequePrice, because TotalPrice
        /// comes first in MakeWhere's price column list.
        /// </summary>
        public decimal TotalPrice { get; set; }
        public decimal CashPrice { get; set; }
        public decimal RemittancePrice { get; set; }
        public decimal POSPrice { get; set; }
        public decimal ChequePrice { get; set; }
        public int ChequeCount { get; set; }
        public string Description { get; set; }
        public int LineId { get; set; }
        public string UserName { get; set; }
    }
}
