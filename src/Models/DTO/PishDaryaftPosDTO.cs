/*
 * Row type for PishDaryaftDTO.posList, holding a price, a PosBankRdf and a ShomarePeygiri string.
 */
namespace ZenneVan.Models.DTO
{
	public class PishDaryaftPosDTO
	{
		public decimal price { get; set; }
		public int PosBankRdf { get; set; }
		public string ShomarePeygiri { get; set; }
	}
}
