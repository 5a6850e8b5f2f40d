/*
 * Flat row for a target interval. It holds an ID and a name, start and end strings, several
 * display names, decimal price and count targets, and numeric keys for visitor, customer group,
 * goods group and inventory. Each name field sits beside a key only for some entries, and nothing
 * here keeps a name and its key consistent.
 */
namespace ZenneVan.Models.DTO
{
    public class IntervalDTO
    {
        public int ID { get; set; }
        public string IntervalName { get; set; }        
        /// <summary>
        /// Start and end are strings, so the type does not check their order.
        /// </summary>
        public string StartInterval { get; set; }       
        public string EndInterval { get; set; }         
        public string VisitorName { get; set; }         
        public string CusGroupName { get; set; }        
        public string KaGroupName { get; set; }         
        public string ProductName { get; set; }         
        public string ProvinceName { get; set; }        
        public string CityName { get; set; }            
        public string RegionName { get; set; }                                
        public string PathName { get; set; }            
        /// <summary>
        /// Both targets are decimals, so CountTarget may hold a fraction.
        /// </summary>
        public decimal PriceTarget { get; set; }        
        public decimal CountTarget { get; set; }        
        public int VisID { get; set; }
        public int CusGroupRdf { get; set; }            
        public int KalaGroupRdf { get; set; }           
        /// <summary>
        /// InventoryID is long; the other keys are int.
        /// </summary>
        public long InventoryID { get; set; }           
    }
}
