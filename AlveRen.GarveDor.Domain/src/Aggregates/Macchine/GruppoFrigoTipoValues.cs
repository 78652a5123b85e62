/*
 * Kinds of chiller group, numbered 1 to 4, each with a display name looked up in StringResources
 * by key.
 */
using System.ComponentModel.DataAnnotations;

using AlveRen.GarveDor.Domain.Resources;

namespace AlveRen.GarveDor.Domain.Aggregates.Macchine
{
    public enum GruppoFrigoTipoValues : int
    {
        /// <summary>
        /// The display name comes from the StringResources property named through nameof. Renaming
        /// or removing that resource key therefore breaks compilation here rather than failing at
        /// runtime, and the text shown follows the resource's culture.
        /// </summary>
        [Display(Name = nameof(StringResources.field_name_ad_assorbimento_per_recupero_calore), ResourceType = typeof(StringResources))]
        AdAssorbimentoPerRecuperoCalore = 1,

        [Display(Name = nameof(StringResources.field_name_ad_assorbimento_a_fiamma_diretta), ResourceType = typeof(StringResources))]
        AdAssorbimentoAFiammaDiretta = 2,

        [Display(Name = nameof(StringResources.field_name_a_ciclo_di_compressione_con_motore_elettrico), ResourceType = typeof(StringResources))]
        ACicloDiCompressioneConMotoreElettrico = 3,

        [Display(Name = nameof(StringResources.field_name_a_ciclo_di_compressione_con_motore_endotermico), ResourceType = typeof(StringResources))]
        ACicloDiCompressioneConMotoreEndotermico = 4
    }
}
