namespace ZenneVan.Models.Data
{
    /// <summary>
    /// Route row; no member is read yet.
    /// </summary>
    public class Masirs
    {
    }
}
