/*
 * Holds fuel consumption records for two consecutive periods; both are created at construction,
 * and the setters accept null, so a period becomes null only by assignment.
 */
using AlveRen.GarveDor.Domain.Resources;
using System.ComponentModel.DataAnnotations;

namespace AlveRen.GarveDor.Domain.Aggregates.RapportiControllo
{
	public class ConsumiCombustibile
	{
		[Display(Name = "field_name_biennio_1", ResourceType = typeof(StringResources))]
		public ConsumoBiennioCombustibile Biennio1 { get; set; } = new ConsumoBiennioCombustibile();

		[Display(Name = "field_name_biennio_2", ResourceType = typeof(StringResources))]
		public ConsumoBiennioCombustibile Biennio2 { get; set; } = new ConsumoBiennioCombustibile();
	}
}
