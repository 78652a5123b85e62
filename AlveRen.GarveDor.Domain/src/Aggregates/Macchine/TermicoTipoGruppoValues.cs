/*
 * Group kinds for heating machines, with display names from StringResources. The numbers skip 4
 * and 5, so those ints cast to unnamed values.
 */
using System.ComponentModel.DataAnnotations;

using AlveRen.GarveDor.Domain.Resources;

namespace AlveRen.GarveDor.Domain.Aggregates.Macchine
{
    public enum TermicoTipoGruppoValues : int
    {
        [Display(Name = nameof(StringResources.field_name_termico_singolo), ResourceType = typeof(StringResources))]
        TermicoSingolo = 1,

        [Display(Name = nameof(StringResources.field_name_termico_modulare), ResourceType = typeof(StringResources))]
        TermicoModulare = 2,

        [Display(Name = nameof(StringResources.field_name_termico_collettato), ResourceType = typeof(StringResources))]
        TermicoCollettato = 3,

        /// <summary>
        /// Ibrido, 6, also appears in ClimaTipoGruppoValues. Every number here matches the
        /// same-named member of MacchinaTipoGruppoValues, so a cast between the two keeps the name.
        /// </summary>
        [Display(Name = nameof(StringResources.field_name_ibrido), ResourceType = typeof(StringResources))]
        Ibrido = 6,

        [Display(Name = nameof(StringResources.field_name_termico_biomassa), ResourceType = typeof(StringResources))]
        TermicoBiomassa = 7
    }
}
