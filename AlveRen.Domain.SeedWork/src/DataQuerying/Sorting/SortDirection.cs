/*
 * Two sort directions whose display names are looked up as keys in StringResources.
 */
using System.ComponentModel.DataAnnotations;
using AlveRen.Domain.SeedWork.Resources;

namespace AlveRen.Domain.SeedWork.DataQuerying.Sorting
{
    public enum SortDirection
    {
        [Display(Name = "field_name_ascending", ResourceType = typeof(StringResources))]
        Ascending = 0,

        [Display(Name = "field_name_descending", ResourceType = typeof(StringResources))]
        Descending = 1,
    }
}
