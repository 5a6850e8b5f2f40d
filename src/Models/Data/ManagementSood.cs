/*
 * Profit summary that ReturnSood fills with select * from Hamrah.Udf_Report_Profit. The line and
 * the date range go in as function arguments rather than through MakeWhere, so no member here
 * works as a filter column.
 */
namespace ZenneVan.Models.Data
{
    /// <summary>
    /// Profit summary of a period, one figure a column of Hamrah.Udf_Report_Profit.
    /// </summary>
    public class ManagementSood
    {
        public decimal ProfitTotalProducts { get; set; }
        public decimal ProfitItemsDiscount { get; set; }
        public decimal ProfitPersonalsSalary { get; set; }
        public decimal ProfitDiscountsFromCustomer { get; set; }
        public decimal ProfitDiscountsToCustomer { get; set; }
        public decimal ProfitWorkersSalary { get; set; }
        public decimal ProfitBedCost { get; set; }
        public decimal ProfitBesCost { get; set; }
        public decimal ProfitBedIncome { get; set; }
        public decimal ProfitBesIncome { get; set; }
        public decimal ProfitTransfer { get; set; }
        public decimal ProfitNet { get; set; }
    }
}
