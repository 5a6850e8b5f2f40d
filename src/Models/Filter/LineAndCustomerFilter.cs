/*
 * Date range filter with one line ID and one long customer ID.
 */
namespace ZenneVan.Models.Filter
{
    public class LineAndCustomerFilter : DateFilter
    {
        public int LineID { get; set; }
        public long CustomerID { get; set; }
    }
}
