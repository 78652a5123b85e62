/*
 * Fee kinds for a control report, numbered 0 to 3, each with a short display name.
 */
using System.ComponentModel.DataAnnotations;

using AlveRen.GarveDor.Domain.Resources;

namespace AlveRen.GarveDor.Domain.Aggregates.RapportiControllo
{
    public enum TipoOnereValues : int
    {
        /// <summary>
        /// SenzaOnere is 0, so an unset field means no fee. The other three separate a single
        /// report from a first or later report with a generator.
        /// </summary>
        [Display(Name = "Senza onere")]
        SenzaOnere = 0,
        [Display(Name = "Con onere - rapp. singolo")]
        ConOnereRapportoSingolo = 1,
        [Display(Name = "Con onere - primo rapp. + generat.")]
        ConOnerePrimoRapportoPiuGeneratore = 2,
        [Display(Name = "Con onere - rapp. succ. + generat.")]
        ConOnereRapportoSuccessivoPiuGeneratore = 3
    }
}
