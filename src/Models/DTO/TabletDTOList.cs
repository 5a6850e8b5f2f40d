/*
 * Wraps a list of TabletDTO samples in one object; it is null until set.
 */
using System.Collections.Generic;

namespace ZenneVan.Models.DTO
{
	public class TabletDTOList
	{
		public List<TabletDTO> TabletDTOs { get; set; }
	}
}
