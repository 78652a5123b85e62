/*
 * Receipt department ids 1 to 4, each shown as "Reparto" followed by its number. Since the number
 * equals the id, a cast yields the department directly.
 */
using System.ComponentModel.DataAnnotations;

using System.Text.Json.Serialization;

using AlveRen.GarveDor.Domain.Resources;


namespace AlveRen.GarveDor.Domain.Aggregates.Scontrini
{
    public enum ScontrinoRepartoIdValues : int
    {
        [Display(Name = "Reparto 1")]
        Reparto1 = 1,

        [Display(Name = "Reparto 2")]
        Reparto2 = 2,

        [Display(Name = "Reparto 3")]
        Reparto3 = 3,

        [Display(Name = "Reparto 4")]
        Reparto4 = 4,
    }
}
