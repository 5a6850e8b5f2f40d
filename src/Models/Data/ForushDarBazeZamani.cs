/*
 * Holds one wide report row that mixes descriptive strings and keys with three parallel sets of
 * figures prefixed N, KH and B. The sets share suffixes such as Pricekol, tax, avarez, barbari,
 * tafif, tedjoz, tedvah, vazn and CountFactor, but they do not share nullability. Code that
 * combines the sets must therefore handle each member by its own type. Dates and several codes are
 * plain strings and are never parsed here.
 */
using System;

namespace ZenneVan.Models.Data
{
    public class ForushDarBazeZamani
    {
        public string coka { get; set; }
        public Nullable<int> sh_taraz_kh { get; set; }
        public decimal Pcustomer { get; set; }
        public decimal Pzayeat { get; set; }
        public decimal Psalem { get; set; }
        public decimal pricesalem { get; set; }
        public decimal pricezayeat { get; set; }
        public decimal Pbargashti { get; set; }
        public int CountJayeze { get; set; }
        public int KindKala { get; set; }
        public long mohvah { get; set; }
        public string pathname { get; set; }
        /// <summary>
        /// ProvinceID, CityRDF and RegionID are nullable, so a row can carry ProvinceName or
        /// Cityname text while the matching key is null.
        /// </summary>
        public Nullable<int> ProvinceID { get; set; }
        public string ProvinceName { get; set; }
        public Nullable<int> CityRDF { get; set; }
        public Nullable<int> RegionID { get; set; }
        public string Cityname { get; set; }
        /// <summary>
        /// vazn is nullable, while Nvazn, KHvazn and Bvazn further down are plain decimals that
        /// read as zero when unset.
        /// </summary>
        public Nullable<decimal> vazn { get; set; }
        public string tell1 { get; set; }
        public string tell2 { get; set; }
        public string cell { get; set; }
        public string addre { get; set; }
        public string code { get; set; }
        public string active { get; set; }
        /// <summary>
        /// t_date and act_date are strings, so any ordering or range check on them compares text
        /// unless they are parsed first.
        /// </summary>
        public string t_date { get; set; }
        public string c_mel { get; set; }
        public decimal MabDaryaftFactor { get; set; }
        public decimal tdf { get; set; }
        public string tasvieh { get; set; }
        public string CustomerManDetail { get; set; }
        public string act_date { get; set; }
        public int vis_rdf { get; set; }
        public string naka { get; set; }
        public int CountKala { get; set; }
        public int countcustomer { get; set; }
        public string vis_name { get; set; }
        public string user { get; set; }
        public int group_rdf { get; set; }
        public string group_name { get; set; }
        public Nullable<int> rdf_mamorp { get; set; }
        public long shka { get; set; }
        public int rdf_anbar { get; set; }
        public Nullable<int> RDF_masir { get; set; }
        public Nullable<int> rdf_driver { get; set; }
        public Nullable<int> Status { get; set; }
        public Nullable<int> sysid { get; set; }
        public int rdf_kh { get; set; }
        public long facfo { get; set; }
        public string moname { get; set; }
        public int shmo { get; set; }
        public int RdfGroupCust { get; set; }
        /// <summary>
        /// From NPricekol through NCountFactor, Ntafif, Ntedvah, Nvazn and NCountFactor default to
        /// zero and the rest default to null. Lifted arithmetic on the nullable members yields null
        /// if any operand is null. For example, NPricekol 1000 plus Nbarbari null gives null, not
        /// 1000, unless each term is coalesced with ?? 0.
        /// </summary>
        public Nullable<decimal> NPricekol { get; set; }
        public Nullable<decimal> Ntax { get; set; }
        public Nullable<decimal> Navarez { get; set; }
        public decimal Ntafif { get; set; }
        public Nullable<decimal> NTafifHajmi { get; set; }
        public Nullable<decimal> Nbarbari { get; set; }
        public Nullable<int> Ntedjoz { get; set; }
        public decimal Ntedvah { get; set; }
        public Nullable<decimal> Nvis_Sahm { get; set; }
        public decimal Nvazn { get; set; }
        public int NCountFactor { get; set; }
        public decimal JOZPRICE { get; set; }
        public Nullable<decimal> pertaf { get; set; }
        public Nullable<decimal> NPricekol_Taf { get; set; }
        /// <summary>
        /// From KHPricekol through KHtedvah, only KHshfacfo, KHvazn and KHCountFactor are
        /// non-nullable; KHtafif and KHtedvah are nullable here although Ntafif and Ntedvah are
        /// not.
        /// </summary>
        public Nullable<decimal> KHPricekol { get; set; }
        public Nullable<decimal> KHvis_sahm { get; set; }
        public Nullable<decimal> KHbarbari { get; set; }
        public Nullable<decimal> KHtax { get; set; }
        public Nullable<decimal> KHavarez { get; set; }
        public long KHshfacfo { get; set; }
        public decimal KHvazn { get; set; }
        public int KHCountFactor { get; set; }
        public Nullable<decimal> KHPricekol_Taf { get; set; }
        public Nullable<decimal> KHtafif { get; set; }
        public Nullable<int> KHtedjoz { get; set; }
        public Nullable<decimal> KHtedvah { get; set; }
        /// <summary>
        /// BShfacfo is a nullable long whereas KHshfacfo is a plain long, so an unset value shows
        /// as null in one set and as zero in the other.
        /// </summary>
        public Nullable<long> BShfacfo { get; set; }
        public int Brdf_anbar { get; set; }
        public Nullable<decimal> Btedvah { get; set; }
        public Nullable<int> Btedjoz { get; set; }
        public Nullable<decimal> BPricekol { get; set; }
        public decimal Bvazn { get; set; }
        public decimal Bvaznzayeat { get; set; }
        public decimal Bvaznsalem { get; set; }
        public int BCountFactor { get; set; }
        public Nullable<decimal> Bbarbari { get; set; }
        public Nullable<decimal> Bvis_sahm { get; set; }
        public Nullable<decimal> Btax { get; set; }
        public Nullable<decimal> Bavarez { get; set; }
        public Nullable<decimal> BPricekol_Taf { get; set; }
        public Nullable<decimal> Btafif { get; set; }
        public string ShSanadFerestande { get; set; }
        public string LineName { get; set; }
        public long ShfacTaeedErsal { get; set; }
        /// <summary>
        /// The _mosh members exist only for the B and KH sets and are all non-nullable, so they
        /// read as zero when not filled.
        /// </summary>
        public decimal Btedvah_mosh { get; set; }
        public int Btedjoz_mosh { get; set; }
        public decimal BPricekol_Taf_mosh { get; set; }
        public decimal KHtedvah_mosh { get; set; }
        public int KHtedjoz_mosh { get; set; }
        public decimal KHPricekol_Taf_mosh { get; set; }
        /// <summary>
        /// NVisSahm, BVisSahm and KHVisSahm are plain decimals that sit beside the nullable
        /// Nvis_Sahm, Bvis_sahm and KHvis_sahm; each pair is two independent properties, so setting
        /// one leaves the other unchanged.
        /// </summary>
        public decimal NVisSahm { get; set; }
        public decimal BVisSahm { get; set; }
        public decimal KHVisSahm { get; set; }
        public decimal BVisSahm_mosh { get; set; }
        public decimal KHVisSahm_mosh { get; set; }
        public int GroupKalaRdf { get; set; }

    }
}
