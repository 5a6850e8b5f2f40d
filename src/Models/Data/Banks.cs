/*
 * Plain record of BankID, BankName and BankLineID, under #nullable disable.
 */
#nullable disable

namespace ZenneVan.Models.Data
{
	public class Banks
	{
		public int BankID { get; set; }
		public string BankName { get; set; }
		public int BankLineID { get; set; }
	}
}
