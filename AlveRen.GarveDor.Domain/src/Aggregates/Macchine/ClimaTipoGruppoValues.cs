/*
 * Group kinds for climate machines, with display names read from StringResources. The numbers 2
 * and 6 equal Clima and Ibrido in MacchinaTipoGruppoValues, so a cast between the two enums keeps
 * the name.
 */
using System.ComponentModel.DataAnnotations;

using AlveRen.GarveDor.Domain.Resources;

namespace AlveRen.GarveDor.Domain.Aggregates.Macchine
{
    public enum ClimaTipoGruppoValues : int
    {
        [Display(Name = nameof(StringResources.field_name_clima), ResourceType = typeof(StringResources))]
        Clima = 2,

        [Display(Name = nameof(StringResources.field_name_ibrido), ResourceType = typeof(StringResources))]
        Ibrido = 6
    }
}
