namespace ZenneVan.Models.Data
{
    /// <summary>
    /// Stock row of a good; no member is read yet.
    /// </summary>
    public class Stocks
    {
    }
}
