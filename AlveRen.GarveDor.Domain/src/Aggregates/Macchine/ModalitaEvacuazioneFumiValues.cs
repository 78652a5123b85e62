/*
 * How flue gases leave: Vuoto is 0 for unset, then Naturale or Forzata.
 */
using System.ComponentModel.DataAnnotations;

using AlveRen.GarveDor.Domain.Resources;

namespace AlveRen.GarveDor.Domain.Aggregates.Macchine
{
    public enum ModalitaEvacuazioneFumiValues : int
    {
        Vuoto = 0,

        Naturale = 1,

        Forzata = 2
    }
}
