/*
 * Si, No and Na answers, with Vuoto at 0 so an unanswered field reads empty.
 */
using System.ComponentModel.DataAnnotations;

using AlveRen.GarveDor.Domain.Resources;

namespace AlveRen.GarveDor.Domain.Aggregates.RapportiControllo
{
    public enum SiNoNaVuotoValues : int
    {
        Vuoto = 0,
        Si = 1,
        No = 2,
        Na = 3
    }
}
