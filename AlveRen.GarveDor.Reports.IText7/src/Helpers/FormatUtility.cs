/*
 * Provides text formatting for reports: a number format with a comma decimal separator, dot
 * grouping and two decimals, and a two-line address string built from a billing address.
 */
using System.Globalization;
using AlveRen.GarveDor.Domain.Helpers;
using AlveRen.GarveDor.Domain.Types.DocumentiCommerciali;

namespace AlveRen.GarveDor.Reports.IText7.Helpers
{
    public static class FormatUtility
    {
        public static NumberFormatInfo DoubleFormatInfoDefault
        {
            // Builds a new instance on each access, so a caller can change it without affecting
            // others. With format "N", 1234.5 becomes "1.234,50".
            get
            {
                return new NumberFormatInfo
                {
                    NumberDecimalSeparator = ",",
                    NumberDecimalDigits = 2,
                    NumberGroupSeparator = "."
                };
            }
        }

        /// <summary>
        /// indirizzo itself must not be null, but its null fields become empty strings. The country
        /// code is appended after " - " only when it is non-empty.
        /// </summary>
        public static string FormatSede(IndirizzoFatturazione indirizzo)
        {
            return
                FormatHelper.FormatViaNumeroCivico(indirizzo.Indirizzo ?? "", indirizzo.NumeroCivico ?? "") + "\n" +
                FormatHelper.FormatComuneCapProvincia(indirizzo.Cap ?? "", indirizzo.Comune ?? "", indirizzo.Provincia ?? "") +
                (!string.IsNullOrEmpty(indirizzo.CodicePaese) ? $" - {indirizzo.CodicePaese}" : "");
        }
    }
}
