/*
 * Row class of the paged product list, filled by ReturnPage from Hamrah.View_ProductList and
 * ordered by Row, then StockId.
 */
namespace ZenneVan.Models.Data
{
    /// <summary>
    /// Stock row of a good in one store, with its sale prices; LineID lists the good's lines.
    /// </summary>
    public class ManagementProductList
    {
        public int StockBalance { get; set; }
        /// <summary>
        /// When the ReOPoint filter is set, only rows where this is true are kept.
        /// </summary>
        public bool OrderPointReached { get; set; }
        /// <summary>
        /// Matched by the store list filter, because this class has neither StoreId nor
        /// InventoryId.
        /// </summary>
        public int StockId { get; set; }
        public int ProductGroupId { get; set; }
        /// <summary>
        /// Holds the good's id; both the goods list filter and the sys_kal line condition match on
        /// it.
        /// </summary>
        public long Row { get; set; }
        public string ProductGroupName { get; set; }
        public string ProductName { get; set; }
        public string ProductCode { get; set; }
        public int ProductContent { get; set; }
        public string ProductContentMeasure { get; set; }
        public decimal ProductPartStock { get; set; }
        public decimal ProductUnitStock { get; set; }
        public decimal ProductOrderPoint { get; set; }
        public decimal ProductSalePrice1 { get; set; }
        public int ProductPayTime1 { get; set; }
        public decimal ProductSalePrice2 { get; set; }
        public int ProductPayTime2 { get; set; }
        public decimal ProductSalePrice3 { get; set; }
        public int ProductPayTime3 { get; set; }
        public decimal ProductSalePrice4 { get; set; }
        public int ProductPayTime4 { get; set; }
        public decimal ProductSalePrice5 { get; set; }
        public int ProductPayTime5 { get; set; }
        public decimal ProductConsumerPrice { get; set; }
        public string ProductExpireDate { get; set; }
        public string StoreName { get; set; }
        /// <summary>
        /// This is a string named LineID, so MakeWhere's line check, which needs an int member
        /// named LineId, passes over it; the line is matched through sys_kal instead.
        /// </summary>
        public string LineID { get; set; }
        public decimal ProductLastBuyPrice { get; set; }
    }
}
