/*
 * Appointment states as string-valued enumeration members, nine in all. Each stored value is the
 * upper-case form of the state, and multi-word states keep their space, as in "DA EFFETTUARE" and
 * "IN LAVORAZIONE". The Display name carries the sentence-case label shown to users. Compare
 * against the stored value, not the label: "Da effettuare" will not equal "DA EFFETTUARE".
 */
using System.ComponentModel.DataAnnotations;

using AlveRen.Domain.SeedWork.Enumerations;

namespace AlveRen.GarveDor.Domain.Aggregates.Appuntamenti
{
  public class AppuntamentoStatoValues : Enumeration<string>
  {
    protected AppuntamentoStatoValues(string value)
        : base(value)
    {
    }

    [Display(Name = "Annullato")]
    public static AppuntamentoStatoValues Annullato = new AppuntamentoStatoValues("ANNULLATO");

    [Display(Name = "Avviso")]
    public static AppuntamentoStatoValues Avviso = new AppuntamentoStatoValues("AVVISO");

    [Display(Name = "Da effettuare")]
    public static AppuntamentoStatoValues DaEffettuare = new AppuntamentoStatoValues("DA EFFETTUARE");

    [Display(Name = "Effettuato")]
    public static AppuntamentoStatoValues Effettuato = new AppuntamentoStatoValues("EFFETTUATO");

    [Display(Name = "In lavorazione")]
    public static AppuntamentoStatoValues InLavorazione = new AppuntamentoStatoValues("IN LAVORAZIONE");

    [Display(Name = "Sospeso")]
    public static AppuntamentoStatoValues Sospeso = new AppuntamentoStatoValues("SOSPESO");

    [Display(Name = "Spostato")]
    public static AppuntamentoStatoValues Spostato = new AppuntamentoStatoValues("SPOSTATO");

    [Display(Name = "Urgente")]
    public static AppuntamentoStatoValues Urgente = new AppuntamentoStatoValues("URGENTE");

    [Display(Name = "Lavorato")]
    public static AppuntamentoStatoValues Lavorato = new AppuntamentoStatoValues("LAVORATO");
  }
}
