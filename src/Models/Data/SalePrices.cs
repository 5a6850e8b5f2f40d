namespace ZenneVan.Models.Data
{
    /// <summary>
    /// Sale price row of a good; no member is read yet.
    /// </summary>
    public class SalePrices
    {
    }
}
