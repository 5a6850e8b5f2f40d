/*
 * Wraps a single string, LastGoodsToCustomer; this type gives it no structure.
 */
namespace ZenneVan.Models.DTO
{
    public class LastGoodsToCustomerDTO
    {
        public string LastGoodsToCustomer { get; set; }
    }
}
