/*
 * Record of a DeviceId with its CPUID, a ProductKey, a string ExpirationDate and a bool Status.
 */
#nullable disable

namespace ZenneVan.Models.Data
{
	public class AvailableCode
	{
		public int DeviceId { get; set; }
		public string CPUID { get; set; }
		public string ExpirationDate { get; set; }
		public string ProductKey { get; set; }
		public bool Status { get; set; }
	}
}
