/*
 * Machine kinds as string-valued enumeration members whose stored values repeat the member names
 * in PascalCase, such as "TermicoBiomassa". This type is separate from the byte-based
 * MacchinaTipoValues that MacchinaSelectors switches on, and nothing shown maps one to the other.
 */
using System.ComponentModel.DataAnnotations;

using AlveRen.Domain.SeedWork.Enumerations;

namespace AlveRen.GarveDor.Domain.Aggregates.Macchine
{
  public class TipoMacchinaValues : Enumeration<string>
  {
    protected TipoMacchinaValues(string value)
        : base(value)
    {
    }

    /// <summary>
    /// Termico, ImpiantoGenerico, Clima and Scambiatore carry no Display attribute. Only the
    /// compound variants, such as "Termico modulare" and "Clima circuiti", get a spaced label.
    /// </summary>
    public static TipoMacchinaValues Termico = new TipoMacchinaValues("Termico");
    [Display (Name = "Termico biomassa")]
    public static TipoMacchinaValues TermicoBiomassa = new TipoMacchinaValues("TermicoBiomassa");
    [Display(Name = "Termico collettato")]
    public static TipoMacchinaValues TermicoCollettato = new TipoMacchinaValues("TermicoCollettato");
    [Display(Name = "Termico modulare")]
    public static TipoMacchinaValues TermicoModulare = new TipoMacchinaValues("TermicoModulare");
    public static TipoMacchinaValues ImpiantoGenerico = new TipoMacchinaValues("ImpiantoGenerico");
    public static TipoMacchinaValues Clima = new TipoMacchinaValues("Clima");
    [Display(Name = "Clima circuiti")]
    public static TipoMacchinaValues ClimaCircuiti = new TipoMacchinaValues("ClimaCircuiti");
    public static TipoMacchinaValues Scambiatore = new TipoMacchinaValues("Scambiatore");
  }
}
