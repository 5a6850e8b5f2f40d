/*
 * Holds one driver as an int ID and a name string.
 */
namespace ZenneVan.Models.Data
{
    public class Drivers
    {
        public int ID { get; set; }
        public string Name { get; set; }
    }
}
