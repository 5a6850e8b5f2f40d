/*
 * Holds one row, with no logic of its own, that ties a VisitorID to three decimal figures, an
 * ActDate kept as an unparsed string, and int keys for groups, inventory, province, city, region
 * and path.
 */
using System;

namespace ZenneVan.Models.Data
{
    public class ForoshVisitor
    {
        public int VisitorID { get; set; }
        public Decimal TedVahed { get; set; }
        public Decimal ForoshNakhales { get; set; }
        public Decimal PriceBargashti { get; set; }
        public string ActDate { get; set; }
        public int CustomerGroupRdf { get; set; }
        public int KalaGroupRdf { get; set; }
        public int InventoryID { get; set; }
        public int ProvinceID { get; set; }
        public int CityID { get; set; }
        public int RegionID { get; set; }
        public int PathID { get; set; }
        public int Shmo { get; set; }
        public int Shfac { get; set; }
    }
}
