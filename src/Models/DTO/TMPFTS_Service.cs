/*
 * Two-string record of Expain and ID; the ID is stored as a string.
 */
namespace ZenneVan.Models.DTO
{
    public class TMPFTS_Service
    {
		public string Expain { get; set; }
		public string ID { get; set; }
	}
}
