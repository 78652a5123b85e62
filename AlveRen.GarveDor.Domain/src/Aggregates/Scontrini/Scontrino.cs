/*
 * Concrete receipt entity whose fields all come from ScontrinoLean and ScontrinoBase; it adds only
 * a parameterless constructor and a Display label resolved from StringResources.
 */
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using AlveRen.GarveDor.Domain.Resources;
using AlveRen.GarveDor.Domain.Aggregates.RighiScontrino;

namespace AlveRen.GarveDor.Domain.Aggregates.Scontrini
{
    [Display(Name = "entity_name_scontrino", ResourceType = typeof(StringResources))]
    public class Scontrino 
        : ScontrinoLean
        , IScontrino
    {

        #region ### COSTRUTTORI ###

        public Scontrino()
            : base()
        { }

        #endregion
    }
}
