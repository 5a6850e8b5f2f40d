/*
 * Holds one position with decimal coordinates; DateTime is a long, not System.DateTime, and sits
 * beside a separate Date string.
 */
using System;

namespace ZenneVan.Models.Data
{
    public class ManagementLocationOffline
    {
        public string VisitorName { get; set; }
        public int VisitorId { get; set; }
        public int SupervisorId { get; set; }
        public int DeviceId { get; set; }
        public long DateTime { get; set; }
        public decimal Latitude { get; set; }
        public decimal Longitude { get; set; }
        public string Date { get; set; }
        public int LineId { get; set; }
    }
}
