/*
 * Extends the date filter with six independent bool switches, a line key and lists of visitor,
 * customer, customer-group, product and product-group keys.
 */
using System.Collections.Generic;

namespace ZenneVan.Models.Filter
{
    public class TahliliBargashtihaFilter : DateFilter
    {
        public bool DateForosh { get; set; }
        public bool BackForosh { get; set; }
        public bool Ebtal { get; set; }
        public bool BackMoshtari { get; set; }
        public bool WithOutEbtal { get; set; }
        public bool EbtalAndFined { get; set; }
        public int LineID { get; set; }
        public List<int> VisitorID { get; set; }
        /// <summary>
        /// Customer and product keys are long, while visitor and group keys are int.
        /// </summary>
        public List<long> CustomerID { get; set; }
        public List<int> CustomerGroupID { get; set; }
        public List<long> ProductID { get; set; }
        public List<int> ProductGroupID { get; set; }
    }
}
