/*
 * Same shape as VisitorOfflinLocationDTO: one VisitorLocations list named VisitorLocationInfo.
 */
using ZenneVan.Models.Data;
using System.Collections.Generic;

namespace ZenneVan.Models.DTO
{
	public class VisitorOnlieLocationDTO
	{
		public List<VisitorLocations> VisitorLocationInfo { get; set; }
	}
}
