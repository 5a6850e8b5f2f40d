/*
 * Car record with ID, Name, Color, sh_pelak, nullable float vazn and vazn_bar, and an optional
 * VisitorID.
 */
#nullable disable

namespace ZenneVan.Models.Data
{
	public class Cars
	{
		public int ID { get; set; }
		public string Name { get; set; }
		public string Color { get; set; }
		public string sh_pelak { get; set; }
		public float? vazn { get; set; }
		public float? vazn_bar { get; set; }
		public int? VisitorID { get; set; }
	}
}
