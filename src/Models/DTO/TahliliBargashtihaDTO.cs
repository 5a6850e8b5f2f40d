/*
 * Flat row that links a FactorID and BsckSanad to a BackDate, a FactorDate and a Type string. It
 * also holds quantities, unit and total prices, and product and customer IDs with their names,
 * with both IDs stored as long.
 */
using System;

namespace ZenneVan.Models.DTO
{
	public class TahliliBargashtihaDTO
	{
		public long FactorID { get; set; }
		public int BsckSanad { get; set; }
		public string BackDate { get; set; }
		public string FactorDate { get; set; }
		public string Type { get; set; }
		public decimal TedVah { get; set; }
		public int TedJoz { get; set; }
		public int InUnit { get; set; }
		public decimal JozPrice { get; set; }
		public decimal KolPrice { get; set; }
		public string ProductName { get; set; }
		public long ProductID { get; set; }
		public string CustomerName { get; set; }
		public long CustomerID { get; set; }
	}
}
