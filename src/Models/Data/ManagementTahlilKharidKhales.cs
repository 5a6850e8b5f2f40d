namespace ZenneVan.Models.Data
{
    /// <summary>
    /// Net purchase analysis row: the net purchase lines, as in the net purchase detail report.
    /// </summary>
    public class ManagementTahlilKharidKhales : ManagementNetBuyItemsDetail
    {
    }
}
