/*
 * Names a week with StartDate and EndDate kept as strings, so no date order is enforced.
 */
namespace ZenneVan.Models.Entities
{
    public class Week
    {
        public string Name { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
    }
}
