/*
 * Lists the kinds of activity an intervento can record, stored as int, with display names on only
 * some members.
 */
using System.ComponentModel.DataAnnotations;

using System.Text.Json.Serialization;

using AlveRen.GarveDor.Domain.Resources;


namespace AlveRen.GarveDor.Domain.Aggregates.Interventi
{
    public enum InterventoTipoAttivitaValues : int
    {
        /// <summary>
        /// Zero is the default for an unset field of this type, so such a field reads as Nessuna.
        /// </summary>
        Nessuna = 0,

        Installazione = 1,

        /// <summary>
        /// Controllo periodico
        /// </summary>
        [Display(Name = "Controllo periodico")]
        ControlloPeriodico = 2,

        Riparazione = 3,

        /// <summary>
        /// Altro is 6, after a gap: 4 and 5 belong to no member, so casting either of those ints
        /// gives an unnamed value.
        /// </summary>
        Altro = 6,

        /// <summary>
        /// Dismissione
        /// </summary>
        Dismissione = 7,

        /// <summary>
        /// In garanzia
        /// </summary>
        [Display(Name = "In garanzia")]
        InGaranzia = 8,

        /// <summary>
        /// Straordinario su chiamata
        /// </summary>
        [Display(Name = "Straordinario su chiamata")]
        StraordinarioSuChiamata = 9,

        Accensione = 10,
    }
}
