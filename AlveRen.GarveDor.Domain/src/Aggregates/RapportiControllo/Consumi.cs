/*
 * Groups four consumption sections: make-up water, water treatment products, fuel and electricity.
 * Each section is created with the object, so a new instance has no empty section.
 */
using AlveRen.GarveDor.Domain.Resources;
using System.ComponentModel.DataAnnotations;

namespace AlveRen.GarveDor.Domain.Aggregates.RapportiControllo
{
	public class Consumi
	{
		/// <summary>
		/// Each backing field starts with a fresh instance, and the matching setter swaps an
		/// incoming null for a new one, so the field stays non-null.
		/// </summary>
		ConsumiAcquaReintegro acquaReintegro = new ConsumiAcquaReintegro();
		ConsumiProdottiTrattamentoAcqua prodottiTrattamentoAcqua = new ConsumiProdottiTrattamentoAcqua();
		ConsumiCombustibile combustibile = new ConsumiCombustibile();
		ConsumiElettricita elettricita = new ConsumiElettricita();

		[Display(Name = "field_name_acqua_reintegro", ResourceType = typeof(StringResources))]
		public ConsumiAcquaReintegro AcquaReintegro
		{
			// If the field were null, this getter would return a new object without storing it,
			// and changes made to that object would be lost.
			get => acquaReintegro ?? new ConsumiAcquaReintegro();
			set => acquaReintegro = value ?? new ConsumiAcquaReintegro();
		}

		[Display(Name = "field_name_prodotti_trattamento_acqua", ResourceType = typeof(StringResources))]
		public ConsumiProdottiTrattamentoAcqua ProdottiTrattamentoAcqua
		{
			get => prodottiTrattamentoAcqua ?? new ConsumiProdottiTrattamentoAcqua();
			set => prodottiTrattamentoAcqua = value ?? new ConsumiProdottiTrattamentoAcqua();
		}

		[Display(Name = "field_name_combustibile", ResourceType = typeof(StringResources))]
		public ConsumiCombustibile Combustibile
		{
			get => combustibile ?? new ConsumiCombustibile();
			set => combustibile = value ?? new ConsumiCombustibile();
		}

		[Display(Name = "field_name_elettricita", ResourceType = typeof(StringResources))]
		public ConsumiElettricita Elettricita
		{
			get => elettricita ?? new ConsumiElettricita();
			set => elettricita = value ?? new ConsumiElettricita();
		}
	}
}
