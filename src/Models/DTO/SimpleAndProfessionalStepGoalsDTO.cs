/*
 * Flat record of one goal row for a VisitorID. It holds the HadafKind and BazeID with their names,
 * and From/To bounds on price, count, customer count and factor count. It also holds a StartDate
 * to EndDate string range, several flags, and scoping IDs for customer group, kala group,
 * inventory, province, city, region and path.
 */
namespace ZenneVan.Models.DTO
{
	public class SimpleAndProfessionalStepGoalsDTO
	{
		public int VisitorID { get; set; }
		public string VisitorName { get; set; }
		public int HadafKind { get; set; }
		public string HadafKindName { get; set; }
		/// <summary>
		/// Nothing here enforces that each From bound stays at or below its To bound.
		/// </summary>
		public decimal FromPrice { get; set; }
		public decimal ToPrice { get; set; }
		public int FromCount { get; set; }
		public int ToCount { get; set; }
		/// <summary>
		/// The customer-count bounds are decimal while the other count bounds are int.
		/// </summary>
		public decimal FromCountCustomer { get; set; }
		public decimal ToCountCustomer { get; set; }
		public int FromCountFactor { get; set; }
		public int ToCountFactor { get; set; }
		public decimal AskedPoorSant { get; set; }
		public bool MustChange { get; set; }
		public bool MustIncrease { get; set; }
		public int BazeID { get; set; }
		public string BazeName { get; set; }
		public string StartDate { get; set; }
		public string EndDate { get; set; }
		public decimal TedVahed { get; set; }
		public decimal Price { get; set; }
		public decimal Shmo { get; set; }
		public decimal Shfac { get; set; }
		public bool CanChangePoorSant { get; set; }
		public bool IsUsed { get; set; }
		public int RowID { get; set; }

		public int CustomerGroupRdf { get; set; }
		public int KalaGroupRdf { get; set; }
		public int InventoryID { get; set; }
		public int ProvinceID { get; set; }
		public int CityID { get; set; }
		public int RegionID { get; set; }
		public int PathID { get; set; }
	}
}
