/*
 * Holds ProvinceList, CityList, RegionList and MasirList rows in four separate lists. The property
 * names carry a Management prefix that the element types lack.
 */
using ZenneVan.Models.Data;
using System.Collections.Generic;

namespace ZenneVan.Models.DTO
{
	public class ManagementProvinceListDTO
	{
		public List<ProvinceList> ManagementProvinceList { get; set; }
		public List<CityList> ManagementCityList { get; set; }
		public List<RegionList> ManagementRegionList { get; set; }
		public List<MasirList> ManagementMasirList { get; set; }
	}
}
