/*
 * Abstract base for receipts that maps the integer Id onto the key methods of Entity and holds the
 * fields every receipt type shares: the print flag, the ECR response text, creation and print
 * timestamps, document number, operator, CodiceFiscale, CodiceLotteria and the Contabilizzato
 * flag. ScontrinoLean builds on it with status and reference fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using AlveRen.Domain.SeedWork.Entities;
using AlveRen.Domain.SeedWork.ValueOptions;
using AlveRen.GarveDor.Domain.Aggregates.RighiScontrino;
using AlveRen.GarveDor.Domain.Resources;

namespace AlveRen.GarveDor.Domain.Aggregates.Scontrini
{
    /// <summary>
    /// StampaAttivata and RispostaEcr use literal Display names with no ResourceType, so they show
    /// as written instead of being looked up in StringResources; the DateTime? fields stay null
    /// until set and both bools start false.
    /// </summary>
    public abstract class ScontrinoBase :
        Entity
    {
        /// <summary>
        /// The key is always the single value Id, in a one-element array.
        /// </summary>
        public override object[] GetPrimaryKeyValues()
        {
            return new object[] { Id };
        }

        /// <summary>
        /// Reads only keyValues[0] and converts it with Convert.ToInt32, so a long or numeric
        /// string is accepted, a null element becomes 0 and an empty array throws
        /// IndexOutOfRangeException.
        /// </summary>
        public override void SetPrimaryKeyValues(params object[] keyValues)
        {
            Id = Convert.ToInt32(keyValues[0]);
        }

        /// <summary>
        /// Chiave primaria
        /// </summary>
        [JsonPropertyOrder(-1)]
        [Display(Name = "field_name_id", ResourceType = typeof(StringResources))]
        public int Id { get; set; }

        /// <summary>
        /// Stampa attivata
        /// </summary>
        [Display(Name = "Stampa attivata")]
        public bool StampaAttivata { get; set; }

        /// <summary>
        /// Risposta ECR
        /// </summary>
        [Display(Name = "Risposta ECR")]
        public string RispostaEcr { get; set; }

        /// <summary>
        /// Data e ora di creazione
        /// </summary>
        [Display(Name = "field_name_data_e_ora_creazione", ResourceType = typeof(StringResources))]
        public DateTime? DataOraCreazione { get; set; }

        /// <summary>
        /// Data e ora di stampa
        /// </summary>
        [Display(Name = "field_name_data_e_ora_stampa", ResourceType = typeof(StringResources))]
        public DateTime? DataOraStampa { get; set; }

        /// <summary>
        /// Numero documento
        /// </summary>
        [Display(Name = "field_name_numero_documento", ResourceType = typeof(StringResources))]
        public string NumeroDocumento { get; set; }

        /// <summary>
        /// Operatore
        /// </summary>
        [Display(Name = "field_name_operatore", ResourceType = typeof(StringResources))]
        public string Operatore { get; set; }

        /// <summary>
        /// Codice fiscale
        /// </summary>
        [Display(Name = "field_name_codice_fiscale", ResourceType = typeof(StringResources))]
        public string CodiceFiscale { get; set; }

        /// <summary>
        /// Codice lotteria
        /// </summary>
        [Display(Name = "field_name_codice_lotteria", ResourceType = typeof(StringResources))]
        public string CodiceLotteria { get; set; }

        /// <summary>
        /// Stato di Contabilizzazione
        /// </summary>
        [Display(Name = "field_name_contabilizzato", ResourceType = typeof(StringResources))]
        public bool Contabilizzato { get; set; }
    }
}
