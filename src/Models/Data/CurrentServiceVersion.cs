/*
 * Holds a version string and two link strings, none of them validated.
 */
namespace ZenneVan.Models.Data
{
    public class CurrentServiceVersion
    {
        public string Version { get; set; }
        public string Link1 { get; set; }
        public string Link2 { get; set; }
    }
}
