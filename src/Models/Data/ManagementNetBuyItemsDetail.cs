/*
 * Holds one item line with its FactorId, FactorStatus and string Date, customer, product, store
 * and location keys, and quantity, price and percentage decimals, plus a City and UserName string.
 */
namespace ZenneVan.Models.Data
{
    public class ManagementNetBuyItemsDetail
    {
        public int FactorStatus { get; set; }
        public int CustomerId { get; set; }
        public int CustomerGroupId { get; set; }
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
        public string ProductName { get; set; }
        /// <summary>
        /// ContentNumber is an int while UnitsNumber and ItemsNumber are decimals, so fractional
        /// counts fit only in the latter two.
        /// </summary>
        public int ContentNumber { get; set; }
        public decimal UnitsNumber { get; set; }
        /// <summary>
        /// ItemsNumber is a decimal here, whereas ManagementNetSaleItemsDetail keeps it as an int.
        /// </summary>
        public decimal ItemsNumber { get; set; }
        public decimal ItemsPrice { get; set; }
        public decimal UnitsPrice { get; set; }
        /// <summary>
        /// Sum and TotalSum are independent stored values; no member here derives one from the
        /// other or from the percentages.
        /// </summary>
        public decimal Sum { get; set; }
        public decimal TotalSum { get; set; }
        public decimal DiscountPercent { get; set; }
        public decimal PromotionPercent { get; set; }
        public decimal TaxPercent { get; set; }
        public decimal ChargePercent { get; set; }
        public string City { get; set; }
        public int LineId { get; set; }
        public string UserName { get; set; }
    }
}
