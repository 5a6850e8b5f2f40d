/*
 * Carries a line key, the AllBargashti flag and three integer key lists for goal reports.
 */
using System.Collections.Generic;

namespace ZenneVan.Models.Filter
{
    public class SimpleAndProfessionalStepGoalsFilter
    {
        public int LineID { get; set; }
        public bool AllBargashti { get; set; }
        public List<int> BazeID { get; set; }
        public List<int> IntervalID { get; set; }
        public List<int> VisitorID { get; set; }
    }
}
