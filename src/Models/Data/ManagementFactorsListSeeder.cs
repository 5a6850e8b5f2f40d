/*
 * Holds one row with a FactorId, a decimal FactorTotal, customer and visitor IDs and names, a date
 * string and a LineId; FactorIsActive is a string, not a bool.
 */
namespace ZenneVan.Models.Data
{
    public class ManagementFactorsListSeeder
    {
        public int FactorId { get; set; }
        public decimal FactorTotal { get; set; }
        public int CustomerId { get; set; }
        public string FactorIsActive { get; set; }
        public string CustomerName { get; set; }
        public int CustomerGroupId { get; set; }
        public int VisitorId { get; set; }
        public string VisitorName { get; set; }
        public int SupervisorId { get; set; }
        public string Date { get; set; }
        public int LineId { get; set; }
    }
}
