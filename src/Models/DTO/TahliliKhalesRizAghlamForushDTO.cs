/*
 * Flat row that ties a Date and customer and product IDs with names to TedVah, TedJoz and
 * JOZPRICE. It also holds a FactorID with its KolPriceTafif total.
 */
namespace ZenneVan.Models.DTO
{
	public class TahliliKhalesRizAghlamForushDTO
	{
		public string Date { get; set; }
		public long CustomerID { get; set; }
		public string CustomerName { get; set; }
		public long ProductID { get; set; }
		public string ProductName { get; set; }

		public decimal TedVah { get; set; }
		public int TedJoz { get; set; }
		public decimal JOZPRICE { get; set; }

		public long FactorID { get; set; }
		public decimal KolPriceTafif { get; set; }

	}
}
