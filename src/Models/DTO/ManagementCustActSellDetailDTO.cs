/*
 * Wraps a ManagementCustActSellDetail list in one object; the list is null until set.
 */
using ZenneVan.Models.Data;
using System.Collections.Generic;

namespace ZenneVan.Models.DTO
{
	public class ManagementCustActSellDetailDTO
	{
		public List<ManagementCustActSellDetail> ManagementCustActSellDetail { get; set; }
	}
}
