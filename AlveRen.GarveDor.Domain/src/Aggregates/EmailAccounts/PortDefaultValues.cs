using AlveRen.Domain.SeedWork.Entities;
using AlveRen.Domain.SeedWork.Enumerations;

namespace AlveRen.GarveDor.Domain.Aggregates.EmailAccounts
{
  /// <summary>
  /// Default ports by protocol. The underlying type is short, so the values must be cast to int for
  /// Port.
  /// </summary>
  public enum PortDefaultValues : short
  {
    /// <summary>
    /// Porta di default del protocollo SMTP.
    /// </summary>
    /// <remarks>
    /// Nessuna crittografia.
    /// </remarks>
    Smtp = 25,

    /// <summary>
    /// Porta di default del protocollo SSL.
    /// </summary>
    Ssl = 465,

    /// <summary>
    /// Porta di default del protocollo TLS.
    /// </summary>
    Tls = 587
  }
}
