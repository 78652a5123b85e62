/*
 * Single group kind for generic plants. Its value 1 equals ImpiantoGenerico in
 * MacchinaTipoGruppoValues, and its name comes from StringResources.
 */
using System.ComponentModel.DataAnnotations;

using AlveRen.GarveDor.Domain.Resources;

namespace AlveRen.GarveDor.Domain.Aggregates.Macchine
{
    public enum ImpiantoGenericoTipoGruppoValues : int
    {
        [Display(Name = nameof(StringResources.field_name_impianto_generico), ResourceType = typeof(StringResources))]
        ImpiantoGenerico = 1
    }
}
