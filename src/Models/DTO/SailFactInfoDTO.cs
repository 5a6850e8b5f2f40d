/*
 * Pairs a single SailFactDTO with a list of SubSailFactDTO rows.
 */
using System.Collections.Generic;

namespace ZenneVan.Models.DTO
{
	public class SailFactInfoDTO
	{
		public SailFactDTO SailFact { get; set; }
		public List<SubSailFactDTO> SubSailFacts { get; set; }

	}
}
