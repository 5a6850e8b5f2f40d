/*
 * Flat record for one TarazID that holds its date, factor numbers and factor count, and its
 * quantity, price and weight totals. It also holds both the IDs and the display names for the car,
 * driver, SysID and MamoorPakhsh.
 */
namespace ZenneVan.Models.DTO
{
    public class MojavezKhoroujDTO
    {
		public int TarazID { get; set; }
		public string Date { get; set; }
		public string FactorNumbers { get; set; }
		/// <summary>
		/// CountFactors is a separate int, and nothing here keeps it in step with the FactorNumbers
		/// string.
		/// </summary>
		public int CountFactors { get; set; }
		/// <summary>
		/// SumTedVah is decimal but SumTedJoz is int, so only the first can hold fractions.
		/// </summary>
		public decimal SumTedVah { get; set; }
		public int SumTedJoz { get; set; }
		public decimal SumJamKol { get; set; }
		public decimal VaznKol { get; set; }
		public string UserName { get; set; }
		public string CarName { get; set; }
		public string MamoorPakhshName { get; set; }
		public string DriverName { get; set; }
		public string SysIDName { get; set; }
		public string dest { get; set; }
		public int CarID { get; set; }
		public int DriverID { get; set; }
		public int SysID { get; set; }
		public int MamoorPakhshID { get; set; }
	}
}
