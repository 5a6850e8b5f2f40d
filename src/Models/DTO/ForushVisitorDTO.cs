/*
 * ForoshVisitorDTO is a flat sales row: a long FactorID, a string FactorDate, visitor and customer
 * IDs with their names, and a decimal Pricekol_Taf. ResForushVisitorAndGroupKalaMonthDTO pairs a
 * month list with a list of Week ranges.
 */
using ZenneVan.Models.Entities;
using System.Collections.Generic;

namespace ZenneVan.Models.DTO
{
    public class ForoshVisitorDTO
    {
        public long FactorID { get; set; }
        public string FactorDate { get; set; }
        public int VisID { get; set; }
        public string VisName { get; set; }
        /// <summary>
        /// CustomerID is long while VisID is int.
        /// </summary>
        public long CustomerID { get; set; }
        public string CustomerName { get; set; }
        public decimal Pricekol_Taf { get; set; }
    }

    public class ResForushVisitorAndGroupKalaMonthDTO
    {
        public List<ForushVisitorAndGroupKalaMonthDTO> Month { get; set; }
        public List<Week> weeks { get; set; }
    }
}
