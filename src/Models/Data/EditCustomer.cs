namespace ZenneVan.Models.Data
{
    /// <summary>
    /// Customer edit sent by the tablet; no member is read yet.
    /// </summary>
    public class EditCustomer
    {
    }
}
