/*
 * Flat row of Naka and UserName with TedVah, TedJoz, Mohvah, JozPrice, KolPriceKham, AllTafif,
 * AllAvarez, and BasteBandi with its decimal count.
 */
#nullable disable

namespace ZenneVan.Models.Data
{
	public class BAFOBAM_Data
	{
		public string Naka { get; set; }
		public string UserName { get; set; }
		public decimal TedVah { get; set; }
		public int TedJoz { get; set; }
		/// <summary>
		/// Mohvah is int here, but long in AllBargashti.
		/// </summary>
		public int Mohvah { get; set; }
		public decimal JozPrice { get; set; }
		public decimal KolPriceKham { get; set; }
		public decimal AllTafif { get; set; }
		public decimal AllAvarez { get; set; }
		public decimal TedBasteBandi { get; set; }
		public string BasteBandi { get; set; }
	}
}
