/*
 * Kind of control recorded. Manutenzione is 0, so an unset field reads as maintenance.
 */
using System.ComponentModel.DataAnnotations;

using AlveRen.GarveDor.Domain.Resources;

namespace AlveRen.GarveDor.Domain.Aggregates.RapportiControllo
{
    public enum RapportoControlloTipoControlloValues : int
    {
        Manutenzione = 0,

        [Display(Name = "Analisi combustione")]
        AnalisiCombustione = 1
    }
}
