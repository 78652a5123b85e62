/*
 * Concrete receipt-line entity that adds nothing beyond a parameterless constructor, taking all
 * its data from RigoScontrinoLean and its label from the StringResources key on its Display
 * attribute.
 */
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using AlveRen.GarveDor.Domain.Resources;

namespace AlveRen.GarveDor.Domain.Aggregates.RighiScontrino
{
    [Display(Name = "entity_name_rigo_scontrino", ResourceType = typeof(StringResources))]
    public class RigoScontrino :
        RigoScontrinoLean,
        IRigoScontrino
    {
        #region ### COSTRUTTORI ###

        public RigoScontrino()
            : base()
        { }

        #endregion
    }
}
