/*
 * Despite the List in its name, holds one entry: an int ID and a name.
 */
namespace ZenneVan.Models.Data
{
    public class MamoorPakhshList
    {
        public int MamoorPakhshID { get; set; }
        public string MamoorPakhshName { get; set; }
    }

}
