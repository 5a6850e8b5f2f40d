/*
 * Date range filter with one line and lists of visitor and customer IDs.
 */
using System.Collections.Generic;

namespace ZenneVan.Models.Filter
{
    public class ForoshVisitorFilter : DateFilter
    {
        public int LineID{ get; set; }
        public List<int> VisitorID { get; set; }
        public List<long> CustomerID { get; set; }
    }
}
