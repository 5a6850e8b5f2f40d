/*
 * Matches ManagementBedehkaranGhadimi member for member, with Bes in place of Bed in the start
 * date, start amount and amount names. It likewise has string dates, decimal amounts, a bool
 * IsSpecial defaulting to false, and int keys for visitor, supervisor, route, region, city,
 * province, line and customer group.
 */
namespace ZenneVan.Models.Data
{
    public class ManagementBestankaranGhadimi
    {
        public bool IsSpecial { get; set; }
        public int CustomerId { get; set; }
        public string CustomerTel1 { get; set; }
        public string CustomerName { get; set; }
        public string CustomerAddress { get; set; }
        public string Date { get; set; }
        public string StartBesDate { get; set; }
        public decimal StartBesPrice { get; set; }
        public decimal BesPrice { get; set; }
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
