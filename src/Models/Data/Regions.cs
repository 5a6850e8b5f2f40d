namespace ZenneVan.Models.Data
{
    /// <summary>
    /// Region row; no member is read yet.
    /// </summary>
    public class Regions
    {
    }
}
