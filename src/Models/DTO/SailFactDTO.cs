/*
 * Flat view of one factor, keyed by FactorID. It holds customer identity, weight and summed
 * amounts, and map coordinates. A trailing group of price and quantity fields sits apart from the
 * sums.
 */
namespace ZenneVan.Models.DTO
{
	public class SailFactDTO
	{
		public long FactorID { get; set; }
		public string Date { get; set; }
		public string UserName { get; set; }
		public int CustomerID { get; set; }
		public string CustomerName { get; set; }
		public decimal Vazn { get; set; }
		public bool Active { get; set; }
		public int sh_taraz_kh { get; set; }
		public decimal sumlineAll { get; set; }
		public decimal SumTafifAghlam { get; set; }
		public decimal TafifHajmi { get; set; }
		public decimal TaxKol { get; set; }
		public decimal AvarezKol { get; set; }
		public decimal sumAll { get; set; }
		public decimal SumVah { get; set; }
		public int SumJoz { get; set; }
		public decimal sumPromotion { get; set; }

		/// <summary>
		/// Lat and Lng are double while the money fields are decimal; when unset they default to 0,
		/// which is still a valid coordinate.
		/// </summary>
		public double Lat { get; set; }
		public double Lng { get; set; }

		public decimal sumPrice { get; set; }
		public decimal JOZPRICE { get; set; }
		public decimal Tafif { get; set; }
		public decimal Vah { get; set; }
		public int Joz { get; set; }
	}
}
