/*
 * Row type held in PishDaryaftDTO.checksList. It has five string fields, sardate through Serial,
 * and a decimal Price.
 */
namespace ZenneVan.Models.DTO
{
	public class PishDaryaftGetCheckDTO
	{
		public string sardate { get; set; }
		public string ShomareHesab { get; set; }
		public string BankName { get; set; }
		public string Shobe { get; set; }
		public string Serial { get; set; }
		public decimal Price { get; set; }
	}
}
