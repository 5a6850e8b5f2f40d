/*
 * Holds SailFactDTO and SubSailFactDTO lists side by side; both row types carry a FactorID.
 */
using System.Collections.Generic;

namespace ZenneVan.Models.DTO
{
	public class ListFactorsDTO
	{
		public List<SailFactDTO> SailFacts { get; set; }
		public List<SubSailFactDTO> SubSailFacts { get; set; }
	}
}
