/*
 * Holds one row with visitor IDs and name, a date string, and three decimal amounts: Sum, TotalSum
 * and VisitorShare.
 */
namespace ZenneVan.Models.Data
{
    public class ManagementComission
    {
        public string Date { get; set; }
        public int VisitorId { get; set; }
        public string VisitorName { get; set; }
        public int SupervisorId { get; set; }
        public decimal Sum { get; set; }
        public decimal TotalSum { get; set; }
        public decimal VisitorShare { get; set; }
        public int LineId { get; set; }
    }
}
