/*
 * Generator technology for biomass units, with the numbers -1, 0 and 2. The number 1 has no name,
 * and Tradizionale is the default.
 */
using System.ComponentModel.DataAnnotations;

using AlveRen.GarveDor.Domain.Resources;

namespace AlveRen.GarveDor.Domain.Aggregates.Macchine
{
    public enum BiomassaTecnologiaGeneratoreValues : int
    {
        [Display(Name = "Condensazione")]
        Condensazione = -1,

        [Display(Name = "Tradizionale")]
        Tradizionale = 0,

        [Display(Name = "Altro")]
        Altro = 2
    }
}
