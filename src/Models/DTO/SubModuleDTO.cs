/*
 * Sub-module record; ParentID is int?, so unlike the other IDs it can be absent.
 */
namespace ZenneVan.Models.DTO
{
	public class SubModuleDTO
	{
		public bool Active { get; set; }
		public int ID { get; set; }
		public int ModuleID { get; set; }
		public string Text { get; set; }
		public int Order { get; set; }
		public int? ParentID { get; set; }
		public string Descriptions { get; set; }
	}
}
