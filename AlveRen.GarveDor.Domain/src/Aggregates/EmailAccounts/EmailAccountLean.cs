/*
 * Adds the owning company id and the encryption type to the base account. The encryption type is
 * stored as a plain string and defaults to TipoCrittografiaValues.Nessuna.Value. Changing it does
 * not alter Port, which keeps its own default of 25.
 */
using AlveRen.GarveDor.Domain.Resources;

using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace AlveRen.GarveDor.Domain.Aggregates.EmailAccounts
{
  public class EmailAccountLean : EmailAccountBase
  {
    #region Properties
    [Display(Name = "field_name_ditta_id", ResourceType = typeof(StringResources))]
    public int DittaId { get; set; }

    [Display(Name = "field_name_tipo_crittografia", ResourceType = typeof(StringResources))]
    public string TipoCrittografia { get; set; } = TipoCrittografiaValues.Nessuna.Value;
    #endregion

    public EmailAccountLean()
      : base()
    {
    }
  }
}
