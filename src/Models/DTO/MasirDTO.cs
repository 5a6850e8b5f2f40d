/*
 * Bundles Masirs, Regions and RegionVertex rows as three independent lists, each null until set.
 */
using ZenneVan.Models.Data;
using System.Collections.Generic;

namespace ZenneVan.Models.DTO
{
	public class MasirDTO
	{
		public List<Masirs> Masirs { get; set; }
		public List<Regions> Regions { get; set; }
		public List<RegionVertex> RegionVertices { get; set; }
	}
}
