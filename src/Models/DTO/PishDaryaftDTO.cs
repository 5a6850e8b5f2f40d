using System.Collections.Generic;

namespace ZenneVan.Models.DTO
{
	/// <summary>
	/// Prepayment request; Naghd is the cash amount, and cheques, card payments and invoice splits
	/// arrive in the lists below.
	/// </summary>
	public class PishDaryaftDTO
	{
		// Getting From Database
		public int GhnoPishDaryaft { get; set; }
		public decimal Naghd { get; set; }
		public string Date { get; set; }
		public string Comment { get; set; }
		public int Shmo { get; set; }

		// For Check
		public string DateRecive { get; set; }
		public int VisitorID { get; set; }
		public int SysID { get; set; }

		// For Extra
		public string ClockTime { get; set; }
		/// <summary>
		/// GUID carried as a string, so no format check happens during binding.
		/// </summary>
		public string PishDaryaftGUID { get; set; }
		public decimal Extra { get; set; }

		// For DeliveryGuy
		public bool DeliveryGuy { get; set; }

		// For Get Check List
		public List<PishDaryaftGetCheckDTO> checksList { get; set; }

		//For Get MultiFactor List
		public List<PishDaryaftMultiFactorDTO> multiFactorList { get; set; }

		//For Pos
		public List<PishDaryaftPosDTO> posList { get; set; }
	}
}
