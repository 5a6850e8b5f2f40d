/*
 * Row class of the net sale analysis, filled by column name from Hamrah.View_TahlilForooshKhales.
 * MakeWhere picks its filter columns from these member names, and falls back to a filter's later
 * name when the first one is absent.
 */
namespace ZenneVan.Models.Data
{
    /// <summary>
    /// Net sale line of an invoice with its goods, prices, discounts and customer.
    /// </summary>
    public class ManagementTahlilForooshKhales
    {
        public long FactorNumber { get; set; }
        public string Date { get; set; }
        public string CustomerName { get; set; }
        public string VisitorName { get; set; }
        public string GoodsCode { get; set; }
        public string GoodsName { get; set; }
        public int GoodsMohtava { get; set; }
        public decimal VahedCount { get; set; }
        public int JozCount { get; set; }
        public decimal JozPrice { get; set; }
        public decimal VahedPrice { get; set; }
        public decimal KolPrice { get; set; }
        public decimal TakhfifKhales { get; set; }
        public decimal TakhfifHajmi { get; set; }
        /// <summary>
        /// This is the only member here from MakeWhere's price list, so FromPrice and ToPrice
        /// compare against it.
        /// </summary>
        public decimal KolPriceAfterTakhfif { get; set; }
        public decimal VisitorSahm { get; set; }
        public decimal TakhfifPercent { get; set; }
        public decimal PromotionPercent { get; set; }
        public decimal VisitorPercent { get; set; }
        public decimal TaxPercent { get; set; }
        public decimal AvarezPercent { get; set; }
        /// <summary>
        /// A string that no filter uses; CustomerId carries the customer list filter.
        /// </summary>
        public string CustomerCode { get; set; }
        public string CustomerAddress { get; set; }
        public string CityName { get; set; }
        public string CustomerMobile { get; set; }
        public string CustomerTell1 { get; set; }
        public string CustomerTell2 { get; set; }
        public string Username { get; set; }
        public int LineId { get; set; }
        /// <summary>
        /// Matched by the Status filter when that filter is non-zero.
        /// </summary>
        public int FactorStatus { get; set; }
        public int CustomerGroupId { get; set; }
        public int CustomerId { get; set; }
        public int VisitorId { get; set; }
        public int DriverId { get; set; }
        /// <summary>
        /// Takes the MamoorPakhshList filter, because this class has no DistributorId member.
        /// </summary>
        public int MamoorPakhshId { get; set; }
        public int UserId { get; set; }
        /// <summary>
        /// GoodsGroupId, GoodsId and InventoryId take the goods group, goods and store list
        /// filters, because ProductGroupId, ProductId and StoreId are absent here.
        /// </summary>
        public int GoodsGroupId { get; set; }
        public long GoodsId { get; set; }
        public int InventoryId { get; set; }
        public int ProvinceId { get; set; }
        public int CityId { get; set; }
        public int RegionId { get; set; }
        public int RouteId { get; set; }
    }
}
