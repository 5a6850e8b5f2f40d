/*
 * Base date range for filters, with both bounds kept as unparsed strings.
 */
namespace ZenneVan.Models.Filter
{
    public class DateFilter
    {
        public string FromDate { get; set; }
        public string ToDate { get; set; }
    }
}
