/*
 * Flat row describing one factor by facfo. It holds date strings, names, customer fields, a cheque
 * count and a run of decimal amount fields ending in MandeFactor, plus an Official flag. Most
 * identifying values are strings, including act_date, t_date and CustomerCode.
 */
namespace ZenneVan.Models.DTO
{
	public class SailFactorNotTasviesDTO
	{
		public long facfo { get; set; }
		public string ShfacfoWithSarJam { get; set; }
		public string act_date { get; set; }
		public string t_date { get; set; }
		public string vaz_tasviyeh { get; set; }
		public string moname { get; set; }
		public string CustomerCode { get; set; }
		public decimal TedKol { get; set; }
		public string vis_name { get; set; }
		public string CustomerManDetail { get; set; }
		public decimal CustomerMan { get; set; }
		/// <summary>
		/// ted_chk is an int count, unlike the decimal amounts around it.
		/// </summary>
		public int ted_chk { get; set; }
		public decimal mabchk { get; set; }
		public decimal mabhavaleh { get; set; }
		public decimal pos { get; set; }
		public decimal naghd { get; set; }
		public decimal mab { get; set; }
		public decimal KHtafif { get; set; }
		public decimal KHPricekol_Taf { get; set; }
		public decimal BPricekol_Taf { get; set; }
		public decimal NPricekol_Taf { get; set; }
		/// <summary>
		/// MandeFactor is stored as its own field and is not computed from the amounts above.
		/// </summary>
		public decimal MandeFactor { get; set; }
		public bool Official { get; set; }
	}
}
