/*
 * Fuel kinds numbered from 1, so Liquido is 2 and Solido 3.
 */
using System.ComponentModel.DataAnnotations;

namespace AlveRen.GarveDor.Domain.Aggregates.CombustibiliRefrigeranti
{
  public enum TipoCombustibileValues : int
  {
    Gassoso = 1,

    [Display(Name = "Liquido (olio)")]
    Liquido,

    Solido
  }
}
