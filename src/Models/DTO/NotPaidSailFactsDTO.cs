/*
 * One factor row with an ID, two date strings, a customer, and decimal Total and Remain amounts.
 */
namespace ZenneVan.Models.DTO
{
	public class NotPaidSailFactsDTO
	{
		public long FactorID { get; set; }
		public string Date { get; set; }
		public string SarDate { get; set; }
		public int CustomerID { get; set; }
		public decimal Total { get; set; }
		public decimal Remain { get; set; }
	}
}
