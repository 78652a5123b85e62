/*
 * Gas appliance types stored as the single letters "A", "B" and "C". Each Display name prefixes
 * the letter with "Tipo ", so the label "Tipo A" differs from its stored value "A".
 */
using System.ComponentModel.DataAnnotations;

using AlveRen.Domain.SeedWork.Enumerations;

namespace AlveRen.GarveDor.Domain.Aggregates.Macchine
{
  public class TipoApparecchioGasValues : Enumeration<string>
  {
    protected TipoApparecchioGasValues(string value)
        : base(value)
    {
    }

    [Display (Name = "Tipo A")]
    public static TipoApparecchioGasValues A = new TipoApparecchioGasValues("A");

    [Display(Name = "Tipo B")]
    public static TipoApparecchioGasValues B = new TipoApparecchioGasValues("B");

    [Display(Name = "Tipo C")]
    public static TipoApparecchioGasValues C = new TipoApparecchioGasValues("C");
  }
}
