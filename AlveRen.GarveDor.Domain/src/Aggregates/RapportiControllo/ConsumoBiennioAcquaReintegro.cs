/*
 * One period's make-up water record, with the period, start and end readings and a consumption
 * figure, all optional. Consumo is stored as given, not computed from the readings.
 */
using AlveRen.GarveDor.Domain.Resources;
using System.ComponentModel.DataAnnotations;

namespace AlveRen.GarveDor.Domain.Aggregates.RapportiControllo
{
	public class ConsumoBiennioAcquaReintegro
	{
		[Display(Name = "field_name_biennio_esercizio", ResourceType = typeof(StringResources))]
		public BiennioEsercizio BiennioEsercizio { get; set; }
		/// <summary>
		/// This label is a literal string, while the other fields take theirs from StringResources
		/// keys.
		/// </summary>
		[Display(Name = "Lettura iniziale")]
		public double? LetturaIniziale { get; set; }
		[Display(Name = "field_name_lettura_finale", ResourceType = typeof(StringResources))]
		public double? LetturaFinale { get; set; }
		[Display(Name = "field_name_consumo", ResourceType = typeof(StringResources))]
		public double? Consumo { get; set; }
	}
}
