/*
 * One period's record for a water treatment product: the period, the product name and unit as free
 * text, an optional consumption figure, and flags for the circuits the product was used in.
 */
using AlveRen.GarveDor.Domain.Resources;
using System.ComponentModel.DataAnnotations;

namespace AlveRen.GarveDor.Domain.Aggregates.RapportiControllo
{
	public class ConsumoBiennioProdottiTrattamentoAcqua
	{
		/// <summary>
		/// A struct, so it defaults to both years null rather than null.
		/// </summary>
		[Display(Name = "field_name_biennio_esercizio", ResourceType = typeof(StringResources))]
		public BiennioEsercizio BiennioEsercizio { get; set; }
		[Display(Name = "field_name_biennio_nome_prodotto", ResourceType = typeof(StringResources))]
		public string NomeProdotto { get; set; }	
		[Display(Name = "field_name_unita_di_misura", ResourceType = typeof(StringResources))]
		public string UnitaDiMisura { get; set; }
		[Display(Name = "field_name_consumo", ResourceType = typeof(StringResources))]
		public double? Consumo { get; set; }
		/// <summary>
		/// The three circuit flags are independent and all start false; any combination, including
		/// none, can be stored.
		/// </summary>
		[Display(Name = "field_name_circuito_impianto_termico", ResourceType = typeof(StringResources))]
		public bool CircuitoImpiantoTermico { get; set; }
		[Display(Name = "field_name_circuito_acs", ResourceType = typeof(StringResources))]
		public bool CircuitoAcs { get; set; }
		[Display(Name = "field_name_circuiti_ausiliari", ResourceType = typeof(StringResources))]
		public bool CircuitiAusiliari { get; set; }
	}
}
