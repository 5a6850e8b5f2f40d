/*
 * Extends the date filter with a line key and lists of visitor, customer and product keys.
 */
using System.Collections.Generic;

namespace ZenneVan.Models.Filter
{
    public class TahliliKhalesRizAghlamForushFilter : DateFilter
    {
        public int LineID { get; set; }
        public List<int> VisitorID { get; set; }
        public List<long> CustomerID { get; set; }
        public List<long> ProductID { get; set; }
    }
}
