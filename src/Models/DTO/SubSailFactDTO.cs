/*
 * Flat record of one product row keyed by FactorID and ProductID. It holds rdf_anbar with its
 * name, quantities, weight, LINESUM, discount and promotion values, JOZPRICE, and BasteBandi with
 * its count.
 */
namespace ZenneVan.Models.DTO
{
	public class SubSailFactDTO
	{
		public long FactorID { get; set; }
		public long ProductID { get; set; }
		public string ProductName { get; set; }
		public int rdf_anbar { get; set; }
		public string anbarName { get; set; }
		/// <summary>
		/// TEDVAH is decimal but TEDJOZ is int, so only TEDVAH can hold a fractional amount.
		/// </summary>
		public decimal TEDVAH { get; set; }
		public int TEDJOZ { get; set; }
		public decimal Vazn { get; set; }
		public decimal LINESUM { get; set; }
		public decimal TafifAghlam { get; set; }
		public decimal TafifHajmi { get; set; }
		public decimal PerTafif { get; set; }
		public decimal PerPromotion { get; set; }
		public decimal PromotionValue { get; set; }
		public int RDF { get; set; }
		public int Mohvah { get; set; }
		public decimal JOZPRICE { get; set; }
		public string BasteBandi { get; set; }
		public decimal TedBasteBandi { get; set; }
	}
}
