/*
 * Holds one cheque row with int mode, type and pass-status codes, and customer, user, account and
 * location keys. It also has a Row number, pay and due dates as strings, bank, account and serial
 * text, a decimal ChequePrice, and both a STATUS string and a Comment.
 */
namespace ZenneVan.Models.Data
{
    public class ManagementPaymentCheque
    {
        public int ChequeMode { get; set; }
        public int ChequeType { get; set; }
        public int ChequePassStatus { get; set; }
        public int CustomerId { get; set; }
        public int CustomerGroupId { get; set; }
        public int UserId { get; set; }
        public int AccountId { get; set; }
        public int RouteId { get; set; }
        public int RegionId { get; set; }
        public int CityId { get; set; }
        public int ProvinceId { get; set; }
        public int Row { get; set; }
        public string PayDate { get; set; }
        public string DueDate { get; set; }
        public string Counterparty { get; set; }
        public string BankName { get; set; }
        public string AccountNumber { get; set; }
        public string ChequeSerial { get; set; }
        public string Description { get; set; }
        public decimal ChequePrice { get; set; }
        /// <summary>
        /// STATUS is free text held beside the int ChequePassStatus; the two are not linked here.
        /// </summary>
        public string STATUS { get; set; }
        public string UserName { get; set; }

        public int LineId { get; set; }
        public string Comment { get; set; }
    }
}
