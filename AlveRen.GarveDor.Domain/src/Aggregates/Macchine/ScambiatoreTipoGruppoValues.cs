/*
 * Single group kind for exchangers. Its value 3 equals Scambiatori in MacchinaTipoGruppoValues,
 * and its name comes from StringResources.
 */
using System.ComponentModel.DataAnnotations;

using AlveRen.GarveDor.Domain.Resources;

namespace AlveRen.GarveDor.Domain.Aggregates.Macchine
{
    public enum ScambiatoreTipoGruppoValues : int
    {
        [Display(Name = nameof(StringResources.field_name_scambiatori), ResourceType = typeof(StringResources))]
        Scambiatori = 3
    }
}
