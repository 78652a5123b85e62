/*
 * How fuel is loaded into a biomass unit, stored as int. Manuale is 0, so an unset field reads as
 * manual.
 */
using System.ComponentModel.DataAnnotations;

using AlveRen.GarveDor.Domain.Resources;

namespace AlveRen.GarveDor.Domain.Aggregates.Macchine
{
    public enum BiomassaCaricamentoCombustibileValues : int
    {
        [Display(Name = "Manuale")]
        Manuale = 0,

        [Display(Name = "Automatico")]
        Automatico = 1,

        /// <summary>
        /// This member marks both ways of loading together.
        /// </summary>
        [Display(Name = "Automatico e manuale")]
        AutomaticoManuale = 2
    }
}
