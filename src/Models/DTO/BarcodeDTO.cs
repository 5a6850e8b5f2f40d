/*
 * Flat record that pairs an integer Shka and a string KalaCode with flags, an explanation, a
 * system ID and two display names.
 */
namespace ZenneVan.Models.DTO
{
    public class BarcodeDTO
    {
        public int Shka { get; set; }
        public string KalaCode { get; set; }
        public bool IsBarcodeVahed { get; set; }
        public string Explain { get; set; }
        public int SysId { get; set; }
        /// <summary>
        /// A plain settable flag; nothing in this type sets or checks it.
        /// </summary>
        public bool SavedToDatabase { get; set; }
        public string LineName { get; set; }
        public string GoodsName { get; set; }
    }
}
