/*
 * Wraps a ManagementCustomersList row list with a Metadata object; both stay null until assigned.
 */
using ZenneVan.Models.Data;
using System.Collections.Generic;

namespace ZenneVan.Models.DTO
{
	public class ManagementCustomersListDTO
	{
		public List<ManagementCustomersList> ManagementCustomersList { get; set; }
		public Metadata MetadataInfo { get; set; }
	}
}
