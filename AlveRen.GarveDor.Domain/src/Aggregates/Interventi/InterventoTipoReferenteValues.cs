/*
 * Roles a contact can hold on an intervento, numbered 1 to 3.
 */
using System.ComponentModel.DataAnnotations;

using System.Text.Json.Serialization;

using AlveRen.GarveDor.Domain.Resources;


namespace AlveRen.GarveDor.Domain.Aggregates.Interventi
{
    public enum InterventoTipoReferenteValues : int
    {
        /// <summary>
        /// No member is 0, so a default value matches none of them.
        /// </summary>
        Referente = 1,
        Committente = 2,
        Installatore = 3,
    }
}
