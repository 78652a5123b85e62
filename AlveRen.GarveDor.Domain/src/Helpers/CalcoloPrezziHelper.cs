/*
 * Price arithmetic on doubles. Each method turns a percentage discount s into the factor (100 - s)
 * / 100 and a VAT rate into a factor, multiplies unit price, quantity and factors, then rounds to
 * 2 decimals with midpoints away from zero unless round is false. CalcolaPrezzo gives the gross
 * total, CalcolaIva only the VAT part, CalcolaPrezzoUnitario reverses CalcolaPrezzo and
 * CalcolaPercentualeSconto recovers a discount from two prices.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace AlveRen.GarveDor.Domain.Helpers
{
    public static class CalcoloPrezziHelper
    {
        public const int FractionalDigitsDefault = 2;
        /// <summary>
        /// Math.Round would otherwise use banker's rounding; with AwayFromZero, 0.125 rounds to
        /// 0.13 instead of 0.12.
        /// </summary>
        public const MidpointRounding RoundingModeDafault = MidpointRounding.AwayFromZero;

        #region 01 - Scontoto e Iva
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static double CalcolaIva(
            double prezzoUnitario,
            double quantita = 1,
            double aliquotaIva = 0,
            double percentualeSconto = 0,
            bool round = true,
            int fractionalDigits = FractionalDigitsDefault,
            MidpointRounding roundingMode = RoundingModeDafault
        )
        {
            // A negative discount is ignored (factor 1), and the rate factor is the VAT alone, so
            // a negative rate gives 0 VAT. Example: 100 x 2 with 10% off and 22% VAT gives 100 x 2
            // x 0.9 x 0.22 = 39.6.
            double p = percentualeSconto >= 0 ? (100D - percentualeSconto) / 100D : 1;
            double i = aliquotaIva >= 0 ? (aliquotaIva / 100D) : 0;
            // Negative quantities count as 0, making the result 0.
            quantita = quantita < 0 ? 0 : quantita;

            double v = prezzoUnitario * quantita * p * i;

            if (!round) return v;

            return System.Math.Round(v, fractionalDigits, roundingMode);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static double CalcolaPrezzo(
            double prezzoUnitario, 
            double quantita, 
            double aliquotaIva,
            double percentualeSconto = 0,
            bool round = true,
            int fractionalDigits = FractionalDigitsDefault,
            MidpointRounding roundingMode = RoundingModeDafault
        )
        {
            double p = percentualeSconto >= 0 ? (100D - percentualeSconto) / 100D : 1;
            // Here the VAT factor includes the base, so 22% becomes 1.22, and a negative rate
            // leaves the price untaxed. Example: 100 x 1 x 0.9 x 1.22 = 109.8.
            double i = aliquotaIva >= 0 ? (100D + aliquotaIva) / 100D : 1;
            quantita = quantita < 0 ? 0 : quantita;

            double prezzo = prezzoUnitario * quantita * p * i;

            if (!round) return prezzo;

            return System.Math.Round(prezzo, fractionalDigits, roundingMode);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static double CalcolaPrezzo(
            double prezzoUnitario,
            double quantita,
            double aliquotaIva,
            IEnumerable<double> livelliSconto,
            bool round = true,
            int fractionalDigits = FractionalDigitsDefault,
            MidpointRounding roundingMode = RoundingModeDafault
        )
        {
            // Overload for cascaded discounts, with the same VAT and quantity rules as the
            // single-discount version.
            double i = aliquotaIva >= 0 ? (100D + aliquotaIva) / 100D : 1;
            quantita = quantita < 0 ? 0 : quantita;

            double p = 1;

            // Discounts multiply instead of adding: 10 then 5 give 0.9 x 0.95 = 0.855, so 100 x 1
            // at 22% VAT gives 104.31, not 103.7. A null or empty list leaves the factor at 1; the
            // sequence is enumerated once by Count() and again by the loop.
            if (livelliSconto != null && livelliSconto.Count() > 0)
            {
                foreach(var percentualeSconto  in livelliSconto)
                    p = p * (percentualeSconto >= 0 ? (100D - percentualeSconto) / 100D : 1);
            }

            double prezzo = prezzoUnitario * quantita * p * i;

            if (!round)
                return prezzo;

            return System.Math.Round(prezzo, fractionalDigits, roundingMode);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static double CalcolaPrezzoUnitario(double totale, double quantita = 1, double aliquotaIva = 0, double percentualeSconto = 0,
            bool round = true, int fractionalDigits = FractionalDigitsDefault, MidpointRounding roundingMode = RoundingModeDafault)
        {
            // Same factors as CalcolaPrezzo but inverted: VAT is removed by multiplying by 100 /
            // (100 + rate).
            double p = percentualeSconto >= 0 ? (100D - percentualeSconto) / 100D : 1;
            double i = aliquotaIva >= 0 ? 100D / (100 + aliquotaIva) : 1;
            // Any quantity below 1, including fractions such as 0.5 and also 0, is treated as 1,
            // so the total is never divided by less than 1.
            quantita = quantita < 1 ? 1 : quantita;

            // The discount factor is divided out, so this undoes CalcolaPrezzo. For example,
            // 109.8 / 1 x (100/122) / 0.9 = 100.
            double pu = totale / quantita * i / p;
            if (!round)
                return pu;

            return System.Math.Round(pu, fractionalDigits, roundingMode);
        }
        #endregion

        #region 02 - Altro

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static double CalcolaPercentualeSconto(double prezzo, double prezzoScontato, bool round = true,
            int fractionalDigits = FractionalDigitsDefault, MidpointRounding roundingMode = RoundingModeDafault)
        {
            // Example: prezzo 120 and prezzoScontato 90 give 100 - 75 = 25. Because this is double
            // arithmetic, a prezzo of 0 gives a non-finite value rather than an exception.
            double sconto = 100 - (prezzoScontato * 100 / prezzo);
            if (!round)
                return sconto;

            return System.Math.Round(sconto, fractionalDigits, roundingMode);
        }

        #endregion
    }
}
