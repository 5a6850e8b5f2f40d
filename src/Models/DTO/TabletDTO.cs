/*
 * One location sample; locLat and locLong are strings, unlike SailFactDTO's double Lat and Lng.
 */
namespace ZenneVan.Models.DTO
{
	public class TabletDTO
	{
		public int locId { get; set; }
		public string locLat { get; set; }
		public string locLong { get; set; }
		public decimal speed { get; set; }
		public decimal accuracy { get; set; }
		public string date { get; set; }
	}
}
