/*
 * Accounting kind for thermoregulation: Diretta, Indiretta or Na, with Vuoto at 0 for unset.
 */
using System.ComponentModel.DataAnnotations;

using AlveRen.GarveDor.Domain.Resources;

namespace AlveRen.GarveDor.Domain.Aggregates.RapportiControllo
{
    public enum TermoregolazioneTipoContabilizzazioneValues : int
    {
        Vuoto = 0,

        Diretta = 1,

        Indiretta = 2,

        Na = 3
    }
}
