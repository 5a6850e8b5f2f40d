/*
 * Holds one Label and Data pair, both stored as strings.
 */
namespace ZenneVan.Models.Data
{
    public class ManagementDashboardBank
    {
        public string Label { get; set; }
        public string Data { get; set; }
    }
}
