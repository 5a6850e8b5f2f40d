namespace ZenneVan.Models.Data
{
    /// <summary>
    /// User row of the management lists; no member is read yet.
    /// </summary>
    public class UserList
    {
    }
}
