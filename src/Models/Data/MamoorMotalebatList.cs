/*
 * Despite the List in its name, holds one entry: an int ID and a name.
 */
namespace ZenneVan.Models.Data
{
    public class MamoorMotalebatList
    {
        public int MamoorMotalebatID { get; set; }
        public string MamoorMotalebatName { get; set; }
    }

}
