namespace ZenneVan.Models.Data
{
    /// <summary>
    /// Route row of the management lists; no member is read yet.
    /// </summary>
    public class MasirList
    {
    }
}
