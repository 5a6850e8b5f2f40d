namespace ZenneVan.Models.Data
{
    /// <summary>
    /// Region row of the management lists; no member is read yet.
    /// </summary>
    public class RegionList
    {
    }
}
