namespace ZenneVan.Models.Data
{
    /// <summary>
    /// Customer made on the tablet; no member is read yet.
    /// </summary>
    public class TabletCustomer
    {
    }
}
