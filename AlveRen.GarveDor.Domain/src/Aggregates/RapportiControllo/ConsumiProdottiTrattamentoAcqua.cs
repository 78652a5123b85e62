/*
 * Holds water treatment product records for two periods, Biennio1 and Biennio2, both created at
 * construction. Unlike the Consumi wrapper, these setters do not guard against null, so assigning
 * null leaves that period null.
 */
using AlveRen.GarveDor.Domain.Resources;
using System.ComponentModel.DataAnnotations;

namespace AlveRen.GarveDor.Domain.Aggregates.RapportiControllo
{
	/// <summary>
	/// Consumi - Prodotti per il trattamento dell’acqua
	/// </summary>
	public class ConsumiProdottiTrattamentoAcqua
	{
		[Display(Name = "field_name_biennio_1", ResourceType = typeof(StringResources))]
		public ConsumoBiennioProdottiTrattamentoAcqua Biennio1 { get; set; } = new ConsumoBiennioProdottiTrattamentoAcqua();

		[Display(Name = "field_name_biennio_2", ResourceType = typeof(StringResources))]
		public ConsumoBiennioProdottiTrattamentoAcqua Biennio2 { get; set; } = new ConsumoBiennioProdottiTrattamentoAcqua();
	}
}
