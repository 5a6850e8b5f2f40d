/*
 * Pairs a LocID with a DeviceLocationID, both of them int.
 */
namespace ZenneVan.Models.DTO
{
	public class TabletLocationConfirmIDs
	{
		public int LocID { get; set; }
		public int DeviceLocationID { get; set; }
	}
}
