/*
 * Three-property record: an integer ID and two strings, Descriptions and strm.
 */
namespace ZenneVan.Models.DTO
{
    public class ConfirmTarazDTO
    {
        public int ID { get; set; }
        public string Descriptions { get; set; }
        public string strm { get; set; }
    }
}
