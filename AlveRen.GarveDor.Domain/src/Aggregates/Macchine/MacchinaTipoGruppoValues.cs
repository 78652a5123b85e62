/*
 * Gathers the group kinds of every machine type into one enum, with each member's display name
 * taken from StringResources. Each number matches the same-named member of
 * TermicoTipoGruppoValues, ClimaTipoGruppoValues, ImpiantoGenericoTipoGruppoValues or
 * ScambiatoreTipoGruppoValues.
 */
using System.ComponentModel.DataAnnotations;

using AlveRen.GarveDor.Domain.Resources;

namespace AlveRen.GarveDor.Domain.Aggregates.Macchine
{
    public enum MacchinaTipoGruppoValues : int
    {
        // Termico
        [Display(Name = nameof(StringResources.field_name_termico_singolo), ResourceType = typeof(StringResources))]
        TermicoSingolo = 1,

        /// <summary>
        /// Numbers repeat across groups: 1 is both TermicoSingolo and ImpiantoGenerico, 2 is both
        /// TermicoModulare and Clima, and 3 is both TermicoCollettato and Scambiatori. The stored
        /// int alone cannot tell such members apart, since they compare equal, and turning one of
        /// these numbers back into a name or a display attribute yields only one of the names.
        /// </summary>
        [Display(Name = nameof(StringResources.field_name_termico_modulare), ResourceType = typeof(StringResources))]
        TermicoModulare = 2,

        [Display(Name = nameof(StringResources.field_name_termico_collettato), ResourceType = typeof(StringResources))]
        TermicoCollettato = 3,

        [Display(Name = nameof(StringResources.field_name_termico_biomassa), ResourceType = typeof(StringResources))]
        TermicoBiomassa = 7,
        // Clima
        [Display(Name = nameof(StringResources.field_name_clima), ResourceType = typeof(StringResources))]
        Clima = 2,

        [Display(Name = nameof(StringResources.field_name_ibrido), ResourceType = typeof(StringResources))]
        Ibrido = 6,
        // Impianto generico
        [Display(Name = nameof(StringResources.field_name_impianto_generico), ResourceType = typeof(StringResources))]
        ImpiantoGenerico = 1,
        // Scambiatori
        [Display(Name = nameof(StringResources.field_name_scambiatori), ResourceType = typeof(StringResources))]
        Scambiatori = 3
    }
}
