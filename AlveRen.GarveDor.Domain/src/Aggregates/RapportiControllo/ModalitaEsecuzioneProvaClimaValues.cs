/*
 * How a climate test runs, Raffrescamento or Riscaldamento, with Vuoto at 0 for unset.
 */
using System.ComponentModel.DataAnnotations;

using AlveRen.GarveDor.Domain.Resources;

namespace AlveRen.GarveDor.Domain.Aggregates.RapportiControllo
{
    public enum ModalitaEsecuzioneProvaClimaValues : int
    {
        Vuoto = 0,

        Raffrescamento = 1,

        Riscaldamento = 2
    }
}
