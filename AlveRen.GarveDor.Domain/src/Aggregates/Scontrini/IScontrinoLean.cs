/*
 * Minimal shape of a receipt: print flag and state, RispostaEcr text, creation and print times,
 * document number, tax and lottery codes, payment method, and links to customer, company and
 * intervento.
 */
using System;


using System.ComponentModel.DataAnnotations;

using System.Text.Json.Serialization;

using AlveRen.GarveDor.Domain.Aggregates.Scontrini;
using AlveRen.GarveDor.Domain.Resources;


namespace AlveRen.GarveDor.Domain.Aggregates.Scontrini
{
    public interface IScontrinoLean
    {
        int Id { get; set; }
        bool StampaAttivata { get; set; }
        string RispostaEcr { get; set; }
        DateTime? DataOraCreazione { get; set; }
        DateTime? DataOraStampa { get; set; }
        string NumeroDocumento { get; set; }
        string Operatore { get; set; }
        string CodiceFiscale { get; set; }
        string CodiceLotteria { get; set; }
        bool Contabilizzato { get; set; }
        /// <summary>
        /// ClienteId and InterventoId are nullable, so a receipt may lack either one. DittaId is a
        /// plain int and so always holds a number.
        /// </summary>
        int? ClienteId { get; set; }
        int DittaId { get; set; }
        int? InterventoId { get; set; }
        int MetodoPagamento { get; set; }
        /// <summary>
        /// StatoStampa is an sbyte, the same underlying type as ScontrinoStatoStampaValues, so a
        /// cast between them loses nothing. MetodoPagamento is an int, like
        /// ScontrinoMetodoPagamentoValues.
        /// </summary>
        sbyte StatoStampa { get; set; }
    }
}
