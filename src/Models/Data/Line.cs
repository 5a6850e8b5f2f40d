/*
 * Holds one line as an int LineId and a name.
 */
namespace ZenneVan.Models.Data
{
    public class Line
    {
        public int LineId { get; set; }
        public string LineName { get; set; }
    }
}
