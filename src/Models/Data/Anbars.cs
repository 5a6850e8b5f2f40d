/*
 * Plain record pairing AnbardID with AnbarName and AnbarLineID, under #nullable disable.
 */
#nullable disable

namespace ZenneVan.Models.Data
{
	public class Anbars
	{
		public int AnbardID { get; set; }
		public string AnbarName { get; set; }
		public int AnbarLineID { get; set; }
	}
}
