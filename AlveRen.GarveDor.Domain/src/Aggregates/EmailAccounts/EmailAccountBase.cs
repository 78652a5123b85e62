/*
 * Abstract entity holding the mail server host, port, credentials and a signature block, keyed by
 * a single integer Id. The port starts at 25, taken from the short-backed PortDefaultValues.Smtp
 * and cast to int.
 */
using AlveRen.Domain.SeedWork.Entities;
using AlveRen.GarveDor.Domain.Resources;

using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace AlveRen.GarveDor.Domain.Aggregates.EmailAccounts
{
  public abstract class EmailAccountBase : Entity
  {
    #region Properties
    /// <summary>
    /// An order of -1 makes System.Text.Json write Id before the properties left at the default
    /// order 0.
    /// </summary>
    [JsonPropertyOrder(-1)]
    [Display(Name = "field_name_id", ResourceType = typeof(StringResources))]
    public int Id { get; set; }

    [Display(Name = "field_name_host", ResourceType = typeof(StringResources))]
    public string Host { get; set; }

    [Display(Name = "field_name_port", ResourceType = typeof(StringResources))]
    public int Port { get; set; } = (int)PortDefaultValues.Smtp;

    [Display(Name = "field_name_email", ResourceType = typeof(StringResources))]
    public string Email { get; set; }

    [Display(Name = "field_name_password", ResourceType = typeof(StringResources))]
    public string Password { get; set; }

    #region Firma
    /// <summary>
    /// The field and the property never hand out null: assigning null stores a fresh signature, and
    /// the getter also guards against a null field.
    /// </summary>
    private EmailAccountFirma firma = new EmailAccountFirma();
    [Display(Name = "field_name_firma", ResourceType = typeof(StringResources))]
    public EmailAccountFirma Firma { get => firma ?? new EmailAccountFirma(); set => firma = value ?? new EmailAccountFirma(); }
    #endregion
    #endregion

    /// <summary>
    /// Inizializza una nuova istanza di <see cref="EmailAccountBase"/>.
    /// </summary>
    protected EmailAccountBase()
      : base()
    {
    }

    public override object[] GetPrimaryKeyValues()
    {
      return new object[]
        {
          Id,
        };
    }

    /// <summary>
    /// Only keyValues[0] is read, converted with Convert.ToInt32, so "42" or 42L both give Id 42.
    /// An empty array throws IndexOutOfRangeException.
    /// </summary>
    public override void SetPrimaryKeyValues(params object[] keyValues)
    {
      Id = Convert.ToInt32(keyValues[0]);
    }
  }
}
