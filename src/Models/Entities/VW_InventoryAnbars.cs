/*
 * Stock row keyed by a long shka and an int rdf_anbars. It has non-null current amounts, a decimal
 * mojkavah and an int mojkajoz, plus nullable decimal MojodiPish_vah and MojodiPish_joz. A
 * rowNumber and packaging fields complete the row.
 */
namespace ZenneVan.Models.Entities
{
    public class VW_InventoryAnbars
    {
        public long shka { get; set; }
        public int rdf_anbars { get; set; }
        public string name { get; set; }
        public decimal tedbastebandi { get; set; }
        public decimal mojkavah { get; set; }
        public int mojkajoz { get; set; }
        /// <summary>
        /// Both of these may be null, even the joz one, which is decimal here while mojkajoz is
        /// int.
        /// </summary>
        public decimal? MojodiPish_vah { get; set; }
        public decimal? MojodiPish_joz { get; set; }
        public int SysID { get; set; }
        public int rowNumber { get; set; }
        public string BasteBandi { get; set; }
        public decimal MohvahBasteBandi { get; set; }
    }
}
