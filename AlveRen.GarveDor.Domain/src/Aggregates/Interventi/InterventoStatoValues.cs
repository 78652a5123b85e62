using System.ComponentModel.DataAnnotations;

using System.Text.Json.Serialization;

using AlveRen.GarveDor.Domain.Resources;


namespace AlveRen.GarveDor.Domain.Aggregates.Interventi
{
    /// <summary>
    /// Underlying type is byte, so every value must stay between 0 and 255. No member is 0, so
    /// default(InterventoStatoValues) matches no named state. Values are stored numbers:
    /// renumbering breaks saved records. Each Effettuato variant pairs with an earlier open state,
    /// for example Garanzia 3 with EffettuatoGaranzia 6.
    /// </summary>
    public enum InterventoStatoValues : byte
    {
        /// <summary>
        /// Sospeso
        /// </summary>
        [Display(Name = "Sospeso")]
        Sospeso = 1,
        /// <summary>
        /// Effettuato
        /// </summary>
        [Display(Name = "Effettuato")]
        Effettuato = 2,
        /// <summary>
        /// Garanzia
        /// </summary>
        [Display(Name = "Garanzia")]
        Garanzia = 3,
        /// <summary>
        /// 1^ accensione
        /// </summary>
        [Display(Name = "1^ accensione")]
        PrimaAccensione = 4,
        /// <summary>
        /// Contratto garanzia c/ditta
        /// </summary>
        [Display(Name = "Contratto garanzia c/ditta")]
        ContrattoGaranziaDitta = 5,
        /// <summary>
        /// Effettuato garanzia
        /// </summary>
        [Display(Name = "Effettuato garanzia")]
        EffettuatoGaranzia = 6,
        /// <summary>
        /// Effettuato 1^ accensione
        /// </summary>
        [Display(Name = "Effettuato 1^ accensione")]
        EffettuatoPrimaAccensione = 7,
        /// <summary>
        /// Effettuato contratto garanzia c/ditta
        /// </summary>
        [Display(Name = "Effettuato contratto garanzia c/ditta")]
        EffettuatoContrattoGaranziaDitta = 8,
        /// <summary>
        /// In lavorazione
        /// </summary>
        [Display(Name = "In lavorazione")]
        InLavorazione = 9,
        /// <summary>
        /// Annullato
        /// </summary>
        [Display(Name = "Annullato")]
        Annullato = 10,
        /// <summary>
        /// Preventivo
        /// </summary>
        [Display(Name = "Preventivo")]
        Preventivo = 11,
        /// <summary>
        /// Contratto manutenzione
        /// </summary>
        [Display(Name = "Contratto manutenzione")]
        ContrattoManutenzione = 12,
    }
}
