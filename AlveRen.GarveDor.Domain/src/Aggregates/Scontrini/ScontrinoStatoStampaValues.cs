/*
 * Print state of a receipt, stored as an sbyte. NonStampato is 0, so a default value reads as not
 * printed.
 */
using System.ComponentModel.DataAnnotations;

using System.Text.Json.Serialization;

using AlveRen.GarveDor.Domain.Resources;


namespace AlveRen.GarveDor.Domain.Aggregates.Scontrini
{
    public enum ScontrinoStatoStampaValues : sbyte
    {
        [Display(Name = "Non stampato")]
        NonStampato = 0,

        Stampato = 1,

        Errore = 2,
    }
}
