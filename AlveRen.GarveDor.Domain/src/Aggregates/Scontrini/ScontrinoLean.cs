/*
 * Adds to ScontrinoBase the print status, the optional InterventoId and ClienteId, the required
 * DittaId and the payment method. StatoStampa is an sbyte and MetodoPagamento an int, matching the
 * parameter types of the display lookups in ScontrinoSelectors; MetodoPagamento starts at 1, and
 * DittaId, not being nullable, starts at 0.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using AlveRen.Domain.SeedWork.ValueOptions;
using AlveRen.GarveDor.Domain.Resources;

namespace AlveRen.GarveDor.Domain.Aggregates.Scontrini
{
    public class ScontrinoLean :
        ScontrinoBase,
        IScontrinoLean
    {
        /// <summary>
        /// Stato di Stampa
        /// </summary>
        [Display(Name = "field_name_stato_stampa", ResourceType = typeof(StringResources))]
        public sbyte StatoStampa { get; set; }

        /// <summary>
        /// Intervento
        /// </summary>
        [Display(Name = "field_name_intervento_Id", ResourceType = typeof(StringResources))]
        public int? InterventoId { get; set; }

        /// <summary>
        /// Cliente
        /// </summary>
        [Display(Name = "field_name_cliente_id", ResourceType = typeof(StringResources))]
        public int? ClienteId { get; set; }

        /// <summary>
        /// Ditta
        /// </summary>
        [Display(Name = "field_name_ditta_id", ResourceType = typeof(StringResources))]
        public int DittaId { get; set; }

        /// <summary>
        /// Metodo di pagamento
        /// </summary>
        [Display(Name = "field_name_metodo_pagamento", ResourceType = typeof(StringResources))]
        public int MetodoPagamento { get; set; } = 1;
    }
}
