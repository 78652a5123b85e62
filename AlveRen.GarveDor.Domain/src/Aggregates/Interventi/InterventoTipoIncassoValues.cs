/*
 * Lists how payment for an intervento was collected, stored as int, with a display name for each
 * member.
 */
using System.ComponentModel.DataAnnotations;

using System.Text.Json.Serialization;

using AlveRen.GarveDor.Domain.Resources;


namespace AlveRen.GarveDor.Domain.Aggregates.Interventi
{
    /// <summary>
    /// NonPagato is 0, so an unset field of this type reads as not paid. Every other member names
    /// one way of paying.
    /// </summary>
    public enum InterventoTipoIncassoValues : int
    {
        /// <summary>
        /// Non pagato
        /// </summary>
        [Display(Name = "Non pagato")]
        NonPagato = 0,

        /// <summary>
        /// Contanti
        /// </summary>
        [Display(Name = "Pagato contanti")]
        Contanti = 1,

        /// <summary>
        /// Pos
        /// </summary>
        [Display(Name = "Pagato POS")]
        Pos = 2,

        /// <summary>
        /// Assegno
        /// </summary>
        [Display(Name = "Pagato con assegno")]
        Assegno = 3,

        /// <summary>
        /// Altro
        /// </summary>
        [Display(Name = "Pagato altro")]
        Altro = 4,
    }
}
