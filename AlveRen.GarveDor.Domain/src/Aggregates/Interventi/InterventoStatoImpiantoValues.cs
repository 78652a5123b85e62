/*
 * Plant states numbered from 1, so FunzionanteConCarenze is 2, FunzionanteProvvisoriamente 3 and
 * NonFunzionante 4.
 */
using System.ComponentModel.DataAnnotations;

namespace AlveRen.GarveDor.Domain.Aggregates.Interventi
{
  public enum InterventoStatoImpiantoValues : int
  {
    Funzionante = 1,

    [Display(Name = "Funzionante con carenze")]
    FunzionanteConCarenze,

    [Display(Name = "Funzionante provvisoriamente")]
    FunzionanteProvvisoriamente,

    [Display(Name = "Non funzionate")]
    NonFunzionante
  }
}
