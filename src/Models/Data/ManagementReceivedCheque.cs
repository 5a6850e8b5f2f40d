/*
 * Row class of the received cheque report, filled by column name from Hamrah.View_ReceivedCheque.
 * It has no Date member, so the FromDate and ToDate filters do not narrow it.
 */
namespace ZenneVan.Models.Data
{
    /// <summary>
    /// Received cheque row with its status flags, dates, bank and amount.
    /// </summary>
    public class ManagementReceivedCheque
    {
        public bool StatusBox { get; set; }
        public bool StatusAtBank { get; set; }
        public bool StatusCashed { get; set; }
        public bool StatusRejected { get; set; }
        public bool StatusSpent { get; set; }
        public bool StatusReturned { get; set; }
        public int ChequeType { get; set; }
        public int ChequeInternalStatus { get; set; }
        public int CustomerId { get; set; }
        public int CustomerGroupId { get; set; }
        public int UserId { get; set; }
        public int DistributorId { get; set; }
        public int DriverId { get; set; }
        public int VisitorId { get; set; }
        /// <summary>
        /// MakeWhere has no filter on a supervisor column, so this member narrows nothing.
        /// </summary>
        public int SupervisorId { get; set; }
        public int BringVisitorId { get; set; }
        public int RouteId { get; set; }
        public int RegionId { get; set; }
        public int CityId { get; set; }
        public int ProvinceId { get; set; }
        public int Row { get; set; }
        /// <summary>
        /// Bounded by ChequePayRecFromDate and ChequePayRecToDate, because this class has no
        /// PayDate member that would be taken first.
        /// </summary>
        public string ReceiveDate { get; set; }
        /// <summary>
        /// Bounded by ChequeSarFromDate and ChequeSarToDate.
        /// </summary>
        public string DueDate { get; set; }
        public int CustomerCode { get; set; }
        public string Counterparty { get; set; }
        public string BankName { get; set; }
        public string BranchName { get; set; }
        public string AccountNumber { get; set; }
        public string ChequeSerial { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// This is the only member from MakeWhere's price column list, so FromPrice and ToPrice
        /// compare against it.
        /// </summary>
        public decimal ChequePrice { get; set; }
        public string STATUS { get; set; }
        public string ChequeReturnedStatus { get; set; }
        /// <summary>
        /// An int, so a LineID filter above 1 keeps only that line's rows.
        /// </summary>
        public int LineId { get; set; }
        public string UserName { get; set; }
        public string Comment { get; set; }
        public int ChequeMode { get; set; }
    }
}
