/*
 * Pairs an integer Tipo, which defaults to 0, with a Bollino string that defaults to null; neither
 * value is checked here.
 */
using AlveRen.GarveDor.Domain.Resources;
using System.ComponentModel.DataAnnotations;

namespace AlveRen.GarveDor.Domain.Aggregates.RapportiControllo
{
	public class RapportoControlloOnereEnte
	{
		[Display(Name = "field_name_tipo_onere", ResourceType = typeof(StringResources))]
		public int Tipo { get; set; }

		[Display(Name = "field_name_bollino", ResourceType = typeof(StringResources))]
		public string Bollino { get; set; }
	}
}
