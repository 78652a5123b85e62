/*
 * One period's fuel record, with the period, the fuel name and unit as free text, and optional
 * purchases, start reading, end reading and consumption.
 */
using AlveRen.GarveDor.Domain.Resources;
using System.ComponentModel.DataAnnotations;

namespace AlveRen.GarveDor.Domain.Aggregates.RapportiControllo
{
	public class ConsumoBiennioCombustibile
	{
		/// <summary>
		/// BiennioEsercizio is a struct, so a new record starts with a period whose years are both
		/// null, not with a null period.
		/// </summary>
		[Display(Name = "field_name_biennio_esercizio", ResourceType = typeof(StringResources))]
		public BiennioEsercizio BiennioEsercizio { get; set; }
		/// <summary>
		/// A plain string, not typed as CombustibileConsumiValues, so any text is accepted.
		/// </summary>
		[Display(Name = "field_name_combustibile", ResourceType = typeof(StringResources))]
		public string Combustibile { get; set; }
		[Display(Name = "field_name_unita_di_misura", ResourceType = typeof(StringResources))]
		public string UnitaDiMisura { get; set; }
		[Display(Name = "field_name_acquisti", ResourceType = typeof(StringResources))]
		public double? Acquisti { get; set; }
		[Display(Name = "field_name_lettura_iniziale", ResourceType = typeof(StringResources))]
		public double? LetturaIniziale { get; set; }
		[Display(Name = "field_name_lettura_finale", ResourceType = typeof(StringResources))]
		public double? LetturaFinale { get; set; }
		/// <summary>
		/// Stored as given; nothing here derives it from the readings or purchases.
		/// </summary>
		[Display(Name = "field_name_consumo", ResourceType = typeof(StringResources))]
		public double? Consumo { get; set; }
	}
}
