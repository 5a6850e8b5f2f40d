/*
 * Row class of the visitors' sales report, filled by column name from Hamrah.View_VisitorsSale,
 * with sale, return and net figures side by side; MakeWhere narrows it by the members that match
 * its filters.
 */
namespace ZenneVan.Models.Data
{
    /// <summary>
    /// A visitor's sales, returns and net sales in one row.
    /// </summary>
    public class ManagementVisitorsSale
    {
        /// <summary>
        /// Matched by the Status filter when that filter is non-zero.
        /// </summary>
        public int FactorStatus { get; set; }
        public int CustomerId { get; set; }
        /// <summary>
        /// Only the user name is present here, so the user list filter, which looks for UserId,
        /// does not apply.
        /// </summary>
        public string UserName { get; set; }
        public int DistributorId { get; set; }
        public int DriverId { get; set; }
        public int VisitorId { get; set; }
        public int RouteId { get; set; }
        public int RegionId { get; set; }
        public int CityId { get; set; }
        public int ProvinceId { get; set; }
        public int ProductGroupId { get; set; }
        /// <summary>
        /// Matched by the goods list filter.
        /// </summary>
        public string ProductId { get; set; }
        /// <summary>
        /// Matched by the store list filter.
        /// </summary>
        public int StoreId { get; set; }
        public int CustomerGroupId { get; set; }
        public string Date { get; set; }
        public string VisitorName { get; set; }
        public decimal SalePrice { get; set; }
        public decimal GrossDiscount { get; set; }
        public decimal FinalGrossPrice { get; set; }
        public decimal ReturnPrice { get; set; }
        public decimal ReturnDiscount { get; set; }
        public decimal FinalReturnPrice { get; set; }
        public decimal NetPrice { get; set; }
        public decimal NetDiscount { get; set; }
        /// <summary>
        /// The price range filter compares FinalNetPrice, the only member here from MakeWhere's
        /// price list; SalePrice and NetPrice are not filtered.
        /// </summary>
        public decimal FinalNetPrice { get; set; }
        public int SaleFactorsNumber { get; set; }
        public int NetSaleFactorsNumber { get; set; }
        public int ReturnSaleFactorsNumber { get; set; }
        public decimal SaleUnitsNumber { get; set; }
        public int SaleItemsNumber { get; set; }
        public decimal ReturnUnitsNumber { get; set; }
        public int ReturnItemsNumber { get; set; }
        public decimal NetUnitsNumber { get; set; }
        public int NetItemsNumber { get; set; }
        public decimal SaleWeight { get; set; }
        public decimal ReturnWeight { get; set; }
        public decimal NetWeight { get; set; }
        public decimal NetPorsant { get; set; }
        public int ProductsNumber { get; set; }
        public int ProductGroupsNumber { get; set; }
        /// <summary>
        /// An int, so a LineID above 1 keeps only that line's rows.
        /// </summary>
        public int LineId { get; set; }
        public int CustomersNumber { get; set; }
    }
}
