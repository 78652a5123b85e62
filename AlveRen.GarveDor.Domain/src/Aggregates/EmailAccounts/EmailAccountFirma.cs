using AlveRen.GarveDor.Domain.Resources;

using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace AlveRen.GarveDor.Domain.Aggregates.EmailAccounts
{
  /// <summary>
  /// Firma associata a un record di <see cref="EmailAccount"/>.
  /// </summary>
  public class EmailAccountFirma
  {
    #region Properties
    /// <summary>
    /// Signature text blocks attached to a mail account.
    /// </summary>
    [Display(Name = "field_name_ragione_sociale", ResourceType = typeof(StringResources))]
    public string RagioneSociale { get; set; }

    [Display(Name = "field_name_indirizzo", ResourceType = typeof(StringResources))]
    public string Indirizzo { get; set; }

    [Display(Name = "field_name_recapiti", ResourceType = typeof(StringResources))]
    public string Recapiti { get; set; }

    /// <summary>
    /// The Display resource key is spelt partita_iva, unlike the property name.
    /// </summary>
    [Display(Name = "field_name_partita_iva", ResourceType = typeof(StringResources))]
    public string ParrtitaIva { get; set; }

    [Display(Name = "field_name_testo_messaggio", ResourceType = typeof(StringResources))]
    public string TestoMessaggio { get; set; }
    #endregion
  }
}
