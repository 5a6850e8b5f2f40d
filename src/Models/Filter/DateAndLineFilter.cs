/*
 * Date range filter narrowed to a single line by LineID.
 */
namespace ZenneVan.Models.Filter
{
    public class DateAndLineFilter : DateFilter
    {
        public int LineID { get; set; }
    }
}
