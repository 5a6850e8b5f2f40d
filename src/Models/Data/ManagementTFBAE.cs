/*
 * Row class of the returned goods report. ReturnTFBAE builds it from dbo.VWRizAghlamBargashti,
 * aliasing each source column to one of these names, and MakeWhere filters on those names.
 */
namespace ZenneVan.Models.Data
{
    /// <summary>
    /// Returned goods line with its sale invoice, return type, customer and visitor.
    /// </summary>
    public class ManagementTFBAE
    {
        public long FactorId { get; set; }
        public int ReturnId { get; set; }
        /// <summary>
        /// Holds the return's act_date. FromDate and ToDate compare it unless FactorDate is set in
        /// the filters, in which case they compare FactorDate instead.
        /// </summary>
        public string Date { get; set; }
        public string FactorDate { get; set; }
        public string ReturnType { get; set; }
        public int CustomerId { get; set; }
        public string CustomerName { get; set; }
        public int CustomerGroupId { get; set; }
        public int VisitorId { get; set; }
        public string VisitorName { get; set; }
        public long ProductId { get; set; }
        public string ProductName { get; set; }
        public int ProductGroupId { get; set; }
        public int ContentNumber { get; set; }
        public decimal UnitsNumber { get; set; }
        public int ItemsNumber { get; set; }
        public decimal UnitsPrice { get; set; }
        public decimal ItemsPrice { get; set; }
        public decimal Sum { get; set; }
        /// <summary>
        /// The price range filter compares TotalSum, because Sum is not in MakeWhere's price column
        /// list.
        /// </summary>
        public decimal TotalSum { get; set; }
        public int StoreId { get; set; }
        public int RouteId { get; set; }
        public int DriverId { get; set; }
        public int DistributorId { get; set; }
        public int UserId { get; set; }
        public string UserName { get; set; }
        public int LineId { get; set; }
    }
}
