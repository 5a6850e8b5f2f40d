namespace ZenneVan.Models.DTO
{
    /// <summary>
    /// A goal period; its dates bound the sales and returns of the visitor target report.
    /// </summary>
    public class BazeDTO
    {
        public string StartDate { get; set; }
        public string EndDate { get; set; }
    }
}
