/*
 * Holds make-up water records for two consecutive periods; both are created at construction, and
 * the setters accept null, so a period becomes null only by assignment.
 */
using AlveRen.GarveDor.Domain.Resources;
using System.ComponentModel.DataAnnotations;

namespace AlveRen.GarveDor.Domain.Aggregates.RapportiControllo
{
	public class ConsumiAcquaReintegro
	{
		[Display(Name = "field_name_biennio_1", ResourceType = typeof(StringResources))]
		public ConsumoBiennioAcquaReintegro Biennio1 { get; set; } = new ConsumoBiennioAcquaReintegro();

		[Display(Name = "field_name_biennio_2", ResourceType = typeof(StringResources))]
		public ConsumoBiennioAcquaReintegro Biennio2 { get; set; } = new ConsumoBiennioAcquaReintegro();
	}
}
