namespace ZenneVan.Models.Data
{
    /// <summary>
    /// Route day of a customer; no member is read yet.
    /// </summary>
    public class MasirDay
    {
    }
}
