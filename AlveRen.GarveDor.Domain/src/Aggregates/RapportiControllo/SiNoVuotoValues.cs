/*
 * Si or No answers, with Vuoto at 0 so a default value reads as unanswered.
 */
using System.ComponentModel.DataAnnotations;

using AlveRen.GarveDor.Domain.Resources;

namespace AlveRen.GarveDor.Domain.Aggregates.RapportiControllo
{
    public enum SiNoVuotoValues : int
    {
        Vuoto = 0,
        Si = 1,
        No = 2
    }
}
