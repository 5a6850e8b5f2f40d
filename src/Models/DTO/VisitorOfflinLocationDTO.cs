/*
 * Same shape as VisitorOnlieLocationDTO: one VisitorLocations list named VisitorLocationInfo.
 */
using ZenneVan.Models.Data;
using System.Collections.Generic;

namespace ZenneVan.Models.DTO
{
	public class VisitorOfflinLocationDTO
	{
		public List<VisitorLocations> VisitorLocationInfo { get; set; }
	}
}
