/*
 * Adds a SetTitle string to the same Label and Data string pair.
 */
namespace ZenneVan.Models.Data
{
    public class ManagementDashboardKalaMostSail
    {
        public string Label { get; set; }
        public string Data { get; set; }
        public string SetTitle { get; set; }

    }
}
