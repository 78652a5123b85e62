/*
 * Where a biomass unit draws its combustion air, stored as int with display names. DaEsterno is 0
 * and so is the default.
 */
using System.ComponentModel.DataAnnotations;

using AlveRen.GarveDor.Domain.Resources;

namespace AlveRen.GarveDor.Domain.Aggregates.Macchine
{
    public enum BiomassaAriaComburenteValues : int
    {
        [Display(Name = "Da esterno")]
        DaEsterno = 0,

        [Display(Name = "Da locale installazione")]
        DaLocaleInstallazione = 1
    }
}
