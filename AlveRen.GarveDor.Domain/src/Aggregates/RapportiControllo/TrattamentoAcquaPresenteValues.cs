/*
 * Whether water treatment is present. Presente is 0, so a default value reads as present rather
 * than absent.
 */
using System.ComponentModel.DataAnnotations;

using AlveRen.GarveDor.Domain.Resources;

namespace AlveRen.GarveDor.Domain.Aggregates.RapportiControllo
{
    public enum TrattamentoAcquaPresenteValues : int
    {
        Presente = 0,

        [Display(Name = "Non richiesto")]
        NonRichiesto = 1,

        Assente = 2
    }
}
