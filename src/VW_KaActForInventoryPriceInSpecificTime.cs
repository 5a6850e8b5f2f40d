/// <summary>
/// Data holder with only settable auto-properties and no logic. Most numeric fields are nullable,
/// so absent values read as null rather than zero; rdf, shka, act_id, shfac, RdfAnbar, UserID,
/// group_rdf, inventory_price and mohvah are not, and default to zero.
/// </summary>
public class VW_KaActForInventoryPriceInSpecificTime
{
    public int rdf { get; set; }
    public long shka { get; set; }
    public int act_id { get; set; }
    public long shfac { get; set; }
    public int? rdf__ { get; set; }
    public string act_dis { get; set; }
    /// <summary>
    /// Dates are held as strings, so any ordering or comparison is textual unless they are parsed.
    /// </summary>
    public string act_date { get; set; }
    public string done_date { get; set; }
    public decimal? tedvah { get; set; }
    public int? tedjoz { get; set; }
    public decimal? tedbastebandi { get; set; }
    public string active { get; set; }
    public decimal? price { get; set; }
    public decimal? invepgh { get; set; }
    public decimal? invep { get; set; }
    public decimal? gain { get; set; }
    public int? rdf_kh { get; set; }
    public int? sh_back_sanad { get; set; }
    public decimal? ptax { get; set; }
    public decimal? tax { get; set; }
    public int? vis_rdf { get; set; }
    public decimal? pertaf { get; set; }
    public decimal? pervis { get; set; }
    public decimal? litakhma { get; set; }
    public int? HAct_id { get; set; }
    public long? ghno { get; set; }
    public int? sysid { get; set; }
    public decimal? pavarez { get; set; }
    public decimal? avarez { get; set; }
    public bool? Gift { get; set; }
    public decimal? TafifHajmi2 { get; set; }
    public int RdfAnbar { get; set; }
    public int? shmo { get; set; }
    public decimal? PerPromotion { get; set; }
    public decimal? TafifHajmi1 { get; set; }
    public int UserID { get; set; }
    public decimal? TedvahFel { get; set; }
    public int? TedJozFel { get; set; }
    public string coka { get; set; }
    public string group_name { get; set; }
    public int group_rdf { get; set; }
    public decimal inventory_price { get; set; }
    public string naka { get; set; }
    public long mohvah { get; set; }
    /// <summary>
    /// black_list is a nullable int here, while BarrasiVaCahpKalaService.BlackList is a bool, so
    /// copying between them needs an explicit conversion that decides how null maps.
    /// </summary>
    public int? black_list { get; set; }
    public string ActiveInventory { get; set; }
}
