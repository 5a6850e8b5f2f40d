/*
 * Plain record pairing a BankNameID with a BankName_Name string.
 */
#nullable disable

namespace ZenneVan.Models.Data
{
	public class BankNames
	{
		public int BankNameID { get; set; }
		public string BankName_Name { get; set; }
	}
}
