/*
 * Carries the same fields as SailFactDTO from FactorID through Lat and Lng, without UserName and
 * without the trailing sumPrice to Joz group. It shares no base type with SailFactDTO, so a change
 * to one is not reflected in the other.
 */
namespace ZenneVan.Models.DTO
{
	public class SailFactForBargashtAzMoshtari
	{
		public long FactorID { get; set; }
		public string Date { get; set; }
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

		public double Lat { get; set; }
		public double Lng { get; set; }
	}
}
