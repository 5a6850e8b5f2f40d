/*
 * Row type for PishDaryaftDTO.multiFactorList that pairs an Shfacfo number with a Price.
 */
namespace ZenneVan.Models.DTO
{
	public class PishDaryaftMultiFactorDTO
	{
		public int Shfacfo { get; set; }
		public decimal Price { get; set; }
	}
}
