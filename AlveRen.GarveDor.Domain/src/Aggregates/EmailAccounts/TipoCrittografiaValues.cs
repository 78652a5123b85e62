/*
 * The three encryption choices for an email account, with stored strings equal to their Display
 * names. PortDefaultValues lists matching default ports, but nothing here ties a choice to a port.
 */
using System.ComponentModel.DataAnnotations;

using AlveRen.Domain.SeedWork.Enumerations;

namespace AlveRen.GarveDor.Domain.Aggregates.EmailAccounts
{
  public class TipoCrittografiaValues : Enumeration<string>
  {
    protected TipoCrittografiaValues(string value)
        : base(value)
    {
    }

    [Display(Name = "Nessuna")]
    public static TipoCrittografiaValues Nessuna = new TipoCrittografiaValues("Nessuna");
    [Display(Name = "SSL")]
    public static TipoCrittografiaValues Ssl = new TipoCrittografiaValues("SSL");
    [Display(Name = "TLS")]
    public static TipoCrittografiaValues Tls = new TipoCrittografiaValues("TLS");
  }
}
