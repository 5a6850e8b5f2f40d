/*
 * One record holding ID, TarazID, Date, Time, CarID, an optional DriverID, a PishTarazGUID string
 * and a list of long factor IDs. The FactorsID list is null until it is assigned.
 */
using System.Collections.Generic;

namespace ZenneVan.Models.DTO
{
    public class TarazDetails
    {
		public int ID { get; set; }
		public string Date { get; set; }
		public string Time { get; set; }
		public int CarID { get; set; }
		public int? DriverID { get; set; }
		public List<long> FactorsID { get; set; }
		public int TarazID { get; set; }
		public string PishTarazGUID { get; set; }
	}
}
