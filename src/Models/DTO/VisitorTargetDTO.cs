/*
 * Flat row for one VisID. It holds three families of quantity and sale fields prefixed N, B and
 * KH, with the B and KH families split into _Forosh and _Cus variants. It also holds
 * remaining-price and percentage fields, plus names and IDs for the interval, customer group, kala
 * group, product, path and location scope.
 */
namespace ZenneVan.Models.DTO
{
	public class VisitorTargetDTO
	{
		/// <summary>
		/// Each family follows one pattern, with a decimal tedVah, an int tedJoz and a decimal
		/// Forsh; the N family has no _Forosh or _Cus split.
		/// </summary>
		public decimal NtedVah { get; set; }
		public int NtedJoz { get; set; }
		public decimal NForsh { get; set; }
		public decimal BtedVah_Forosh { get; set; }
		public int BtedJoz_Forosh { get; set; }
		public decimal BForsh_Forosh { get; set; }
		public decimal BtedVah_Cus { get; set; }
		public int BtedJoz_Cus { get; set; }
		public decimal BForsh_Cus { get; set; }
		public decimal KHtedVah_Forosh { get; set; }
		public int KHtedJoz_Forosh { get; set; }
		public decimal KHForsh_Forosh { get; set; }
		public decimal KHtedVah_Cus { get; set; }
		public int KHtedJoz_Cus { get; set; }
		public decimal KHForsh_Cus { get; set; }
		public decimal RemainPrice_Forosh { get; set; }
		public decimal RemainPrice_Cus { get; set; }
		public decimal PerRemianPrice_Forosh { get; set; }
		public decimal PerRemianPrice_Cus { get; set; }
		public decimal PerRemainTarget_Forosh { get; set; }
		public decimal PerRemainTarget_Cus { get; set; }
		public decimal CountTarget { get; set; }
		public string CusGroupName { get; set; }
		public int CusGroupRdf { get; set; }
		public string EndInterval { get; set; }
		public string IntervalName { get; set; }
		/// <summary>
		/// InventoryID is long here, while CusGroupRdf and KalaGroupRdf are int.
		/// </summary>
		public long InventoryID { get; set; }
		public string KaGroupName { get; set; }
		public int KalaGroupRdf { get; set; }
		public string ProductName { get; set; }
		public string PathName { get; set; }
		public decimal PriceTarget { get; set; }
		public string ProvinceName { get; set; }
		public string CityName { get; set; }
		public string RegionName { get; set; }
		public string StartInterval { get; set; }
		public int VisID { get; set; }
		public string VisitorName { get; set; }
	}
}
