/*
 * Wraps a single string, ManInfo, as a plain data record.
 */
namespace ZenneVan.Models.Data
{
    public class CustomerManWithCheckSayadi
    {
        public string ManInfo { get; set; }
    }
}
