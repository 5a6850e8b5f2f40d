/// <summary>
/// Plain data holder with only settable auto-properties and no logic or validation, so every field
/// keeps its type default (null strings, zero numbers, false flag) until set.
/// </summary>
public class BarrasiVaCahpKalaService
{
    public string naka { get; set; }
    public long joz { get; set; }
    public decimal vahed { get; set; }
    public decimal JozPrice { get; set; }
    public decimal PriceKol { get; set; }
    public string coka { get; set; }
    public long shka { get; set; }
    public int GroupRdf { get; set; }
    public string GroupName { get; set; }
    public long Mohvah { get; set; }
    public int ActID { get; set; }
    public string ActDate { get; set; }
    public int Rdf { get; set; }
    public bool BlackList { get; set; }
    public int RdfAnbar { get; set; }
}
