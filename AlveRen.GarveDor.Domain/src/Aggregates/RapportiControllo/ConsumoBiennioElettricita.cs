/*
 * One period's electricity record, with the period and optional start reading, end reading and
 * consumption; consumption is stored, not computed from the readings.
 */
using AlveRen.GarveDor.Domain.Resources;
using System.ComponentModel.DataAnnotations;

namespace AlveRen.GarveDor.Domain.Aggregates.RapportiControllo
{
	public class ConsumoBiennioElettricita
	{
		/// <summary>
		/// Being a struct, the period is never null; by default both years are null.
		/// </summary>
		[Display(Name = "field_name_biennio_esercizio", ResourceType = typeof(StringResources))]
		public BiennioEsercizio BiennioEsercizio { get; set; }
		[Display(Name = "field_name_lettura_iniziale", ResourceType = typeof(StringResources))]
		public double? LetturaIniziale { get; set; }
		[Display(Name = "field_name_lettura_finale", ResourceType = typeof(StringResources))]
		public double? LetturaFinale { get; set; }
		[Display(Name = "field_name_consumo", ResourceType = typeof(StringResources))]
		public double? Consumo { get; set; }
	}
}
