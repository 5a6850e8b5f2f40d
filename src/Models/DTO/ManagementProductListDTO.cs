/*
 * Wraps a ManagementProductList row list with a Metadata object; both stay null until assigned.
 */
using ZenneVan.Models.Data;
using System.Collections.Generic;

namespace ZenneVan.Models.DTO
{
	public class ManagementProductListDTO
	{
		public List<ManagementProductList> ManagementProductList { get; set; }
		public Metadata MetadataInfo { get; set; }
	}
}
