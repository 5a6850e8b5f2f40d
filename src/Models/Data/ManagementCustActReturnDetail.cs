/*
 * Holds one detail line with the same members as ManagementCustActSellDetail: a number, a
 * description, raw, total and discount prices, a decimal UnitsNumber, an int ItemsNumber, and a
 * LineId.
 */
namespace ZenneVan.Models.Data
{
    public class ManagementCustActReturnDetail
    {
        public int CustActNumber { get; set; }
        public string CustActDescription { get; set; }
        public decimal CustActRawPrice { get; set; }
        public decimal UnitsNumber { get; set; }
        public decimal ItemsPrice { get; set; }
        public int ItemsNumber { get; set; }
        public decimal CustActTotalPrice { get; set; }
        public decimal CustActDiscountPrice { get; set; }
        public int LineId { get; set; }
    }
}
