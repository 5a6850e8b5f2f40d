/*
 * Adds one customer key and one product key, both 64-bit, to the inherited date and line filter.
 */
namespace ZenneVan.Models.Filter
{
    public class ProductAndCustomerFilter : DateAndLineFilter
    {
        public long CustomerID { get; set; }
        public long ProductID { get; set; }
    }
}
