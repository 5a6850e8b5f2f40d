/*
 * Holds the same position fields as ManagementLocationOffline but without its long DateTime,
 * keeping only the Date string.
 */
namespace ZenneVan.Models.Data
{
    public class ManagementLocationOnline
    {
        public string VisitorName { get; set; }
        public int VisitorId { get; set; }
        public int SupervisorId { get; set; }
        public int DeviceId { get; set; }
        public decimal Latitude { get; set; }
        public decimal Longitude { get; set; }
        public string Date { get; set; }
        public int LineId { get; set; }
    }
}
