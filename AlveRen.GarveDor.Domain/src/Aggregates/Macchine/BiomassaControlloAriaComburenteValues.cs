/*
 * How combustion air is regulated on a biomass unit, numbered 1 to 3. No member is 0, so a default
 * value matches none.
 */
using System.ComponentModel.DataAnnotations;

using AlveRen.GarveDor.Domain.Resources;

namespace AlveRen.GarveDor.Domain.Aggregates.Macchine
{
    public enum BiomassaControlloAriaComburenteValues : int
    {
        [Display(Name = "Automatico")]
        Automatico = 1,

        [Display(Name = "Semiautomatico")]
        Semiautomatico = 2,

        [Display(Name = "Manuale")]
        Manuale = 3
    }
}
