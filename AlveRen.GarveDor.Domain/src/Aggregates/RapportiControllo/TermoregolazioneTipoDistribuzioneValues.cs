/*
 * Distribution layout for thermoregulation, Orizzontale or Verticale, with Vuoto at 0 for unset.
 */
using System.ComponentModel.DataAnnotations;

using AlveRen.GarveDor.Domain.Resources;

namespace AlveRen.GarveDor.Domain.Aggregates.RapportiControllo
{
    public enum TermoregolazioneTipoDistribuzioneValues : int
    {
        Vuoto = 0,

        Orizzontale = 1,

        Verticale = 2
    }
}
