/*
 * Wide flat row under #nullable disable, so its string properties get no nullable warnings. It
 * mixes item fields such as coka, shka, naka, quantities and prices with document numbers,
 * customer contact and location fields, and routing IDs such as RDF_masir, rdf_driver and
 * rdf_mamorp.
 */
#nullable disable

namespace ZenneVan.Models.Data
{
    public class AllBargashti
    {
        public string coka { get; set; }
        public int rdf_anbar { get; set; }
        public int? rdf_kh { get; set; }
        public int? sysid { get; set; }
        /// <summary>
        /// Many numeric fields are int? or decimal?, so arithmetic on them lifts: a null kol_price
        /// plus 5 yields null, not 5. Use GetValueOrDefault or ?? 0 wherever a total is needed.
        /// </summary>
        public decimal? vahprice { get; set; }
        public decimal? litakhma { get; set; }
        public int rdf { get; set; }
        public int group_rdf { get; set; }
        public decimal? kol_price { get; set; }
        public decimal? kol_price_tafif { get; set; }
        public int act_id { get; set; }
        public decimal? vis_sahm { get; set; }
        public long shfac { get; set; }
        public int? sh_back_sanad { get; set; }
        public string act_date { get; set; }
        public string user { get; set; }
        public long shka { get; set; }
        public string naka { get; set; }
        /// <summary>
        /// barbari, mohvah and the customer and location IDs are non-nullable and read 0 when
        /// unset, so a 0 cannot be told apart from a missing value.
        /// </summary>
        public decimal barbari { get; set; }
        public long mohvah { get; set; }
        public decimal? tedvah { get; set; }
        public int? tedjoz { get; set; }
        public decimal? jozprice { get; set; }
        public decimal? ptax { get; set; }
        public int? vis_rdf { get; set; }
        public decimal? pertaf { get; set; }
        public decimal? pervis { get; set; }
        public decimal? pavarez { get; set; }
        public int? HAct_id { get; set; }
        public long? sh_sanad { get; set; }
        public long sh_factor { get; set; }
        public int shmo { get; set; }
        public string Moname { get; set; }
        public decimal CustomerMan { get; set; }
        public string addre { get; set; }
        public string tell1 { get; set; }
        public string tell2 { get; set; }
        public string cell { get; set; }
        public string c_mel { get; set; }
        public int CustGroupRDF { get; set; }
        public string CustGroupName { get; set; }
        public int CityID { get; set; }
        public int RegionID { get; set; }
        public int ProvinceID { get; set; }
        public int RDF_masir { get; set; }
        public int sh_taraz { get; set; }
        public string Type_bargashti { get; set; }
        public string date_forosh { get; set; }
        public string act_dis { get; set; }
        public decimal PerFine { get; set; }
        public string group_name { get; set; }
        public decimal PerPromotionSF { get; set; }
        public int rdf_driver { get; set; }
        public int rdf_mamorp { get; set; }
        /// <summary>
        /// active is a string here, not a bool as in SailFactDTO.Active.
        /// </summary>
        public string active { get; set; }
        public string VisName { get; set; }
        public string done_date { get; set; }
    }
}
