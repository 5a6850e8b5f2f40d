/*
 * Flat row keyed by a long facfo, with a non-null decimal mab and many nullable decimal amounts
 * grouped by the KH, N and B prefixes. Each group has its own Pricekol_Taf, tax, avarez and
 * barbari values. Because most amounts are nullable, a null in any one of them makes a plain sum
 * null, so totals need null handling such as ?? 0. Integer keys are mixed: some are non-null,
 * while RDF_masir, rdf_driver, rdf_mamorp, sysid and Status may be null.
 */
namespace ZenneVan.Models.Entities
{
    public class VW_BarrasiVaziyatTasviyeFactorha
    {
        public long facfo { get; set; }
        public decimal mab { get; set; }
        /// <summary>
        /// The payment amounts pos, naghd, mabhavaleh and mabchk are all nullable, as is the
        /// ted_chk count.
        /// </summary>
        public decimal? pos { get; set; }
        public decimal? naghd { get; set; }
        public decimal? mabhavaleh { get; set; }
        public decimal? mabchk { get; set; }
        public int? ted_chk { get; set; }
        public decimal? KHPricekol_Taf { get; set; }
        public decimal? BPricekol_Taf { get; set; }
        /// <summary>
        /// KHtafif is non-null, unlike the other KH-prefixed amounts.
        /// </summary>
        public decimal KHtafif { get; set; }
        public decimal? NPricekol_Taf { get; set; }
        /// <summary>
        /// CustomerMan is a nullable decimal; CustomerManDetail is a separate string.
        /// </summary>
        public decimal? CustomerMan { get; set; }
        public string moname { get; set; }
        public decimal? KHtax { get; set; }
        public decimal? KHavarez { get; set; }
        public decimal? KHbarbari { get; set; }
        public decimal? Ntax { get; set; }
        public decimal? Navarez { get; set; }
        public decimal? Nbarbari { get; set; }
        public decimal? Btax { get; set; }
        public decimal? Bavarez { get; set; }
        public decimal? Bbarbari { get; set; }
        public int shmo { get; set; }
        public int RdfGroupCust { get; set; }
        /// <summary>
        /// shka is long here, whereas the DTOs in this document use an int Shka.
        /// </summary>
        public long shka { get; set; }
        public int group_rdf { get; set; }
        public int rdf_anbar { get; set; }
        /// <summary>
        /// The nullable keys here may be null, so readers must check HasValue before using them.
        /// </summary>
        public int? RDF_masir { get; set; }
        public int vis_rdf { get; set; }
        public int? rdf_driver { get; set; }
        public int? rdf_mamorp { get; set; }
        public string user { get; set; }
        /// <summary>
        /// Both dates are strings, so the type does no date handling.
        /// </summary>
        public string act_date { get; set; }
        public string t_date { get; set; }
        public int? sysid { get; set; }
        public int? Status { get; set; }
        public string tasvieh { get; set; }
        public string CustomerManDetail { get; set; }
        public string vaz_tasviyeh { get; set; }
        public string vis_name { get; set; }
        public decimal? TedKol { get; set; }
        public string CustomerCode { get; set; }
        /// <summary>
        /// The one bool in the row, and it is non-null.
        /// </summary>
        public bool Official { get; set; }
    }
}
