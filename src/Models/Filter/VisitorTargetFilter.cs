using ZenneVan.Models.DTO;
using System.Collections.Generic;

namespace ZenneVan.Models.Filter
{
    /// <summary>
    /// Baze is a single object, not a list, and is null when omitted.
    /// </summary>
    public class VisitorTargetFilter
    {
        public int LineID { get; set; }
        /// <summary>
        /// Defaults to false when the client leaves it out.
        /// </summary>
        public bool AllBargashti { get; set; }
        public List<int> VisitorID { get; set; }
        public BazeDTO Baze { get; set; }
        public List<int> CustomerGroupID { get; set; }
        /// <summary>
        /// Product IDs are long here, while the group IDs are int.
        /// </summary>
        public List<long> ProductID { get; set; }
        public List<int> ProductGroupID { get; set; }
        /// <summary>
        /// The target periods (vis_goals rows) to report on; at least one must be chosen.
        /// </summary>
        public List<int> IntervalID { get; set; }
    }
}
