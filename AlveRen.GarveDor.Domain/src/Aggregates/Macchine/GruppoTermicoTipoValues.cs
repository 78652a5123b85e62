/*
 * Kinds of heating group, numbered 1 to 4, with literal Italian display names.
 */
using System.ComponentModel.DataAnnotations;

using AlveRen.GarveDor.Domain.Resources;

namespace AlveRen.GarveDor.Domain.Aggregates.Macchine
{
    public enum GruppoTermicoTipoValues : int
    {
        [Display(Name = "Gruppo termico singolo")]
        GruppoTermicoSingolo = 1,

        [Display(Name = "Gruppo termico modulare")]
        GruppoTermicoModulare = 2,

        /// <summary>
        /// The display name holds a slash, which an identifier cannot, so the member name uses an
        /// underscore instead.
        /// </summary>
        [Display(Name = "Tubo/nastro radiante")]
        Tubo_NastroRadiante = 3,

        [Display(Name = "Generatore aria calda")]
        GeneratoreAriaCalda = 4
    }
}
