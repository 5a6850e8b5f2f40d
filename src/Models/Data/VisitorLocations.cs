namespace ZenneVan.Models.Data
{
    /// <summary>
    /// One location point of a visitor's device; DateTime is Unix time in milliseconds, DateTime1 the last time of merged near points.
    /// </summary>
    public class VisitorLocations
    {
        public int VisitorID { get; set; }
        public int DeviceID { get; set; }
        public long DateTime { get; set; }
        public long DateTime1 { get; set; }
        public double Lat { get; set; }
        public double Long { get; set; }
        public string PersianDate { get; set; }
    }
}
