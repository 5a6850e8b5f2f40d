/*
 * Holds one item line with its FactorId, FactorStatus and string Date. It carries customer, user,
 * distributor, driver, visitor, supervisor, location, product and store keys, along with
 * quantities, prices and percentages, and the customer's code, address and phone strings.
 */
namespace ZenneVan.Models.Data
{
    public class ManagementNetSaleItemsDetail
    {
        public int FactorStatus { get; set; }
        public int CustomerId { get; set; }
        public int CustomerGroupId { get; set; }
        public int UserId { get; set; }
        public int DistributorId { get; set; }
        public int DriverId { get; set; }
        public int VisitorId { get; set; }
        public int SupervisorId { get; set; }
        public int RouteId { get; set; }
        public int RegionId { get; set; }
        public int CityId { get; set; }
        public int ProvinceId { get; set; }
        public int ProductGroupId { get; set; }
        public int ProductId { get; set; }
        public int StoreId { get; set; }
        public int FactorId { get; set; }
        public string Date { get; set; }
        public string CustomerName { get; set; }
        public string VisitorName { get; set; }
        public string ProductCode { get; set; }
        public string ProductName { get; set; }
        public int ContentNumber { get; set; }
        public decimal UnitsNumber { get; set; }
        /// <summary>
        /// ItemsNumber is an int here, whereas ManagementNetBuyItemsDetail keeps it as a decimal,
        /// so moving a value from there to here needs an explicit conversion.
        /// </summary>
        public int ItemsNumber { get; set; }
        public decimal ItemsPrice { get; set; }
        public decimal UnitsPrice { get; set; }
        public decimal Sum { get; set; }
        /// <summary>
        /// CountValueDiscount is a decimal and ValueDiscount an int; they are set separately and
        /// nothing here links them.
        /// </summary>
        public decimal CountValueDiscount { get; set; }
        public int ValueDiscount { get; set; }
        public decimal TotalSum { get; set; }
        /// <summary>
        /// VisitorShare and VisitorPercent are separate stored values; nothing here computes one
        /// from the other.
        /// </summary>
        public decimal VisitorShare { get; set; }
        public decimal DiscountPercent { get; set; }
        public decimal PromotionPercent { get; set; }
        public decimal VisitorPercent { get; set; }
        public decimal TaxPercent { get; set; }
        public decimal ChargePercent { get; set; }
        /// <summary>
        /// CustomerCode, ProductCode and the phone fields are strings, so leading zeros are kept as
        /// written.
        /// </summary>
        public string CustomerCode { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string Mobile { get; set; }
        public string Tel1 { get; set; }
        public string Tel2 { get; set; }
        public int LineId { get; set; }
        public string UserName { get; set; }
    }
}
