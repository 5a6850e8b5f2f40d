/*
 * Date range filter narrowed to one customer by its ID.
 */
namespace ZenneVan.Models.Filter
{
    public class CustomerOperationsFilter:DateFilter
    {
        public int CustomerID { get; set; }
    }
}
