/*
 * Concrete email account type that adds nothing to EmailAccountLean and only chains to its
 * constructor.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace AlveRen.GarveDor.Domain.Aggregates.EmailAccounts
{
  public class EmailAccount : EmailAccountLean
  {
    public EmailAccount()
      : base()
    {
    }
  }
}
