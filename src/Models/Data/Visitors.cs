namespace ZenneVan.Models.Data
{
    /// <summary>
    /// Visitor row sent to the tablet: name, cell number and line.
    /// </summary>
    public class Visitors
    {
        public int VisitorID { get; set; }
        public string VisitorName { get; set; }
        public string VisitorCellNumber { get; set; }
        public int VisitorLineID { get; set; }
    }
}
