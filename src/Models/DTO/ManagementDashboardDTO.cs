/*
 * Groups four independent lists of ManagementDashboard row types into one object. Each list starts
 * null unless it is assigned, so each needs its own null check before enumeration.
 */
using ZenneVan.Models.Data;
using System.Collections.Generic;

namespace ZenneVan.Models.DTO
{
	public class ManagementDashboardDTO
	{
		public List<ManagementDashboardGain> ManagementDashboardGain { get; set; }
		public List<ManagementDashboardBank> ManagementDashboardBank { get; set; }
		public List<ManagementDashboardBedehkaran> ManagementDashboardBedehkaran { get; set; }
		public List<ManagementDashboardKalaMostSail> ManagementDashboardKalaMostSail { get; set; }
	}
}
