/*
 * Holds one city row: int keys, a name, and decimal latitude and longitude.
 */
namespace ZenneVan.Models.Data
{
    public class CityList
    {
        public int CityID { get; set; } 
        public string CityName { get; set; } 
        public int ProvinceID { get; set; } 
        public decimal CityLat { get; set; }
        public decimal CityLng { get; set; }
    }
}
