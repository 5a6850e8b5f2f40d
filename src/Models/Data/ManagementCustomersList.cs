/*
 * Holds one customer row: an int BalanceStatus beside a string CustomerBalanceTag, contact and
 * code strings, a decimal CustomerRemain, and int keys for visitor, supervisor, route, region,
 * city, province, line and group. Nothing here ties BalanceStatus or CustomerBalanceTag to
 * CustomerRemain, so setting one leaves the others unchanged.
 */
namespace ZenneVan.Models.Data
{
    public class ManagementCustomersList
    {
        public int BalanceStatus { get; set; }
        public string CustomerBalanceTag { get; set; }
        public int CustomerId { get; set; }
        public string CustomerTel1 { get; set; }
        public string CustomerTel2 { get; set; }
        public string CustomerName { get; set; }
        public string CustomerAddress { get; set; }
        public string CustomerNationalCode { get; set; }
        public decimal CustomerRemain { get; set; }
        public string CustomerMobile { get; set; }
        public string CustomerEconomicCode { get; set; }
        public string CustomerPostalCode { get; set; }
        public int VisitorId { get; set; }
        public int SupervisorId { get; set; }
        public int RouteId { get; set; }
        public int RegionId { get; set; }
        public int CityId { get; set; }
        public int ProvinceId { get; set; }
        public string CustomerDescription { get; set; }
        public int LineId { get; set; }
        public int CustomerGroupId { get; set; }
    }
}
