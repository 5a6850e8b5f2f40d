namespace ZenneVan.Models.Data
{
    /// <summary>
    /// Province row of the management lists; no member is read yet.
    /// </summary>
    public class ProvinceList
    {
    }
}
