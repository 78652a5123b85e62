/*
 * Holds electricity consumption records for two consecutive periods; both are created at
 * construction, and the setters accept null, so a period becomes null only by assignment.
 */
using AlveRen.GarveDor.Domain.Resources;
using System.ComponentModel.DataAnnotations;

namespace AlveRen.GarveDor.Domain.Aggregates.RapportiControllo
{
	public class ConsumiElettricita
	{
		[Display(Name = "field_name_biennio_1", ResourceType = typeof(StringResources))]
		public ConsumoBiennioElettricita Biennio1 { get; set; } = new ConsumoBiennioElettricita();

		[Display(Name = "field_name_biennio_2", ResourceType = typeof(StringResources))]
		public ConsumoBiennioElettricita Biennio2 { get; set; } = new ConsumoBiennioElettricita();
	}
}
