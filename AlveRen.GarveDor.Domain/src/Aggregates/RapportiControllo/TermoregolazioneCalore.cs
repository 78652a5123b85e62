/*
 * The heat-regulation section of a control report, held as plain settable properties with no
 * logic. Each Display Name is a resource key, resolved through StringResources into the field's
 * label.
 */
using System.ComponentModel.DataAnnotations;
using AlveRen.GarveDor.Domain.Resources;

namespace AlveRen.GarveDor.Domain.Aggregates.RapportiControllo
{
    public class TermoregolazioneCalore
    {
        [Display(Name = "field_name_tipo_distribuzione", ResourceType = typeof(StringResources))]
        public int TipoDistribuzione { get; set; }
        [Display(Name = "field_name_unita_immobiliari_contabilizzate", ResourceType = typeof(StringResources))]
        public int UnitaImmobiliariContabilizzate { get; set; }
        [Display(Name = "field_name_tipo_contabilizzazione", ResourceType = typeof(StringResources))]
        public int TipoContabilizzazione { get; set; }
        [Display(Name = "field_name_valvole_termostatiche_presenti", ResourceType = typeof(StringResources))]
        public int ValvoleTermostatichePresenti { get; set; }
        [Display(Name = "field_name_funzionamento_sistemi_termoregolazione", ResourceType = typeof(StringResources))]
        public int FunzionamentoSistemiTermoregolazione { get; set; }
        /// <summary>
        /// The only free-text field. The other properties hold integer codes, and this class
        /// assigns no meaning to their values.
        /// </summary>
        [Display(Name = "field_name_altri_sistemi_termoregolazione", ResourceType = typeof(StringResources))]
        public string AltriSistemiTermoregolazione { get; set; }
    }
}
