/*
 * Holds one report row with these members: customer contact strings, two dates kept as unparsed
 * strings, and two decimal amounts. It also has a bool IsSpecial that defaults to false, and int
 * keys for visitor, supervisor, route, region, city, province, line and customer group, which read
 * as zero when unset.
 */
namespace ZenneVan.Models.Data
{
    public class ManagementBedehkaranGhadimi
    {
        public bool IsSpecial { get; set; }
        public int CustomerId { get; set; }
        public string CustomerTel1 { get; set; }
        public string CustomerName { get; set; }
        public string CustomerAddress { get; set; }
        public string Date { get; set; }
        public string StartBedDate { get; set; }
        public decimal StartBedPrice { get; set; }
        public decimal BedPrice { get; set; }
        public int VisitorId { get; set; }
        public int SupervisorId { get; set; }
        public int RouteId { get; set; }
        public int RegionId { get; set; }
        public int CityId { get; set; }
        public int ProvinceId { get; set; }
        public int LineId { get; set; }
        public int CustomerGroupId { get; set; }
    }
}
