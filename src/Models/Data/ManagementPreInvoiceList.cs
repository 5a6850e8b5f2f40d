/*
 * Row class of the pre-invoice report, filled by column name from Hamrah.View_PreInvoiceList; its
 * member names decide which of MakeWhere's filters apply.
 */
namespace ZenneVan.Models.Data
{
    /// <summary>
    /// Pre-invoice row with its sale acceptance, customer and visitor.
    /// </summary>
    public class ManagementPreInvoiceList
    {
        public bool PreInvoiceCanReject { get; set; }
        public bool PreInvoiceCanAccept { get; set; }
        public int PreInvoiceSaleAccept { get; set; }
        public long PreInvoiceId { get; set; }
        public string PreInvoiceDate { get; set; }
        /// <summary>
        /// Bounded by the FromPrice and ToPrice filters.
        /// </summary>
        public decimal PreInvoiceTotal { get; set; }
        public int CustomerId { get; set; }
        public string CustomerName { get; set; }
        public decimal CustomerRemain { get; set; }
        public int CustomerGroupId { get; set; }
        public int UserId { get; set; }
        public int VisitorId { get; set; }
        public string VisitorName { get; set; }
        public int SupervisorId { get; set; }
        /// <summary>
        /// The FromDate and ToDate filters compare this column, not PreInvoiceDate.
        /// </summary>
        public string Date { get; set; }
        public int LineId { get; set; }
    }
}
