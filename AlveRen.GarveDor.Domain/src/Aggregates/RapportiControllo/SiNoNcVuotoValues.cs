/*
 * Si, No and Nc answers, where Nc shows as "Non controllato". Vuoto at 0 marks an unanswered
 * field.
 */
using System.ComponentModel.DataAnnotations;

using AlveRen.GarveDor.Domain.Resources;

namespace AlveRen.GarveDor.Domain.Aggregates.RapportiControllo
{
    public enum SiNoNcVuotoValues : int
    {
        Vuoto = 0,
        Si = 1,
        No = 2,
        [Display(Name = "Non controllato")]
        Nc = 3
    }
}
