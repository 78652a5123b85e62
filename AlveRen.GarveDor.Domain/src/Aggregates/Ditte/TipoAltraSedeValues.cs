/*
 * Kinds of secondary company premises as string-valued enumeration members. Stored values are
 * title-cased, such as "Show Room" and "Sede Commerciale". Their Display names use lower case
 * after the first word, so value and label differ in case.
 */
using AlveRen.Domain.SeedWork.Enumerations;

using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace AlveRen.GarveDor.Domain.Aggregates.Ditte
{
  public class TipoAltraSedeValues : Enumeration<string>
  {
    protected TipoAltraSedeValues(string value)
      : base(value)
    {
    }

    [Display(Name = "Sede Operativa")]
    public static TipoAltraSedeValues SedeOperativa = new TipoAltraSedeValues("Sede Operativa");

    [Display(Name = "Show room")]
    public static TipoAltraSedeValues ShowRoom = new TipoAltraSedeValues("Show Room");

    /// <summary>
    /// Deposito, like Negozio, has no Display attribute, unlike its siblings.
    /// </summary>
    public static TipoAltraSedeValues Deposito = new TipoAltraSedeValues("Deposito");

    [Display(Name = "Sede commerciale")]
    public static TipoAltraSedeValues SedeCommerciale = new TipoAltraSedeValues("Sede Commerciale");

    public static TipoAltraSedeValues Negozio = new TipoAltraSedeValues("Negozio");
  }
}
