namespace ZenneVan.Models.Data
{
    /// <summary>
    /// A program version offered in the demo request.
    /// </summary>
    public class Programversions
    {
        public int ProgramVersionID { get; set; }
        public string VersionName { get; set; }
    }
}
