namespace ZenneVan.Models.Data
{
    /// <summary>
    /// Vertex of a region's border; no member is read yet.
    /// </summary>
    public class RegionVertex
    {
    }
}
