/*
 * Models one receipt line and splits its price into net amount and VAT. Prezzo is treated as a
 * VAT-inclusive unit price: getters divide it by (100 + rate) / 100 for the net part and multiply
 * by Quantita for line totals, and setters run the same formula backwards to store a new Prezzo.
 * Collection overloads look up each line's rate by IdReparto and add the per-line results. Results
 * are rounded by default to two digits, with halves away from zero.
 */
using System;
using System.Collections.Generic;
using SQLite;

namespace App.Garvedor.Domain
{
    public class ScontriniDettagli
    {
        /// <summary>
        /// Ci serve awuto quando dobbiamo gestire le righe di uno scontrino offline, poichè non abbiamo il suo Id
        /// </summary>
        [PrimaryKey]
        [AutoIncrement]
        public int IdOffline { get; set; }

        /// <summary>
        /// Primary key
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Riferimento alla tabella scontrini
        /// </summary>
        public int IdScontrino { get; set; }
        public int IdScontrinoOffline { get; set; }
        public string Descrizione { get; set; }
        public double Quantita { get; set; }
        public double Prezzo { get; set; }
        public int IdReparto { get; set; }
    }

    public static class ScontriniDettagliExtensions
    {
        /// <summary>
        /// Two digits with AwayFromZero turns 0.125 into 0.13, where Math.Round's default ToEven
        /// would give 0.12.
        /// </summary>
        private const int FractionalDigitsDefault = 2;
        private const MidpointRounding MidpointRoundingDefault = MidpointRounding.AwayFromZero;

        public static double GetImponibile(this ScontriniDettagli rigo, double aliquotaIva, bool round = true, int fractionalDigits = FractionalDigitsDefault, MidpointRounding midpointRounding = MidpointRoundingDefault)
        {
            // Net equals Prezzo / (1 + rate/100): Prezzo 12.20 at rate 22 gives 12.20 / 1.22 =
            // 10.00.
            double iva = (100 + aliquotaIva) / 100;
            double res = rigo.Prezzo / iva;

            if (!round)
                return res;

            return Math.Round(res, fractionalDigits, midpointRounding);
        }

        public static double GetImportoIva(this ScontriniDettagli rigo, double aliquotaIva, bool round = true, int fractionalDigits = FractionalDigitsDefault, MidpointRounding midpointRounding = MidpointRoundingDefault)
        {
            // 1 - 100/(100 + rate) is the VAT share of a gross amount; for 22 it is about 0.18033,
            // so Prezzo 12.20 gives 2.20. Because aliquotaIva is double, this is not integer
            // division.
            double iva = 1 - (100 / (100 + aliquotaIva));
            double res = rigo.Prezzo * iva;

            if (!round)
                return res;

            return Math.Round(res, fractionalDigits, midpointRounding);
        }

        public static double GetTotaleImportoIva(this ScontriniDettagli rigo, double aliquotaIva, bool round = true, int fractionalDigits = FractionalDigitsDefault, MidpointRounding midpointRounding = MidpointRoundingDefault)
        {
            double iva = 1 - (100 / (100 + aliquotaIva));
            // The same share applied to the line total: 12.20 × 3 at 22 gives 6.60.
            double res = rigo.Prezzo * rigo.Quantita * iva;

            if (!round)
                return res;

            return Math.Round(res, fractionalDigits, midpointRounding);
        }

        public static double GetTotaleImponibile(this ScontriniDettagli rigo, double aliquotaIva, bool round = true, int fractionalDigits = FractionalDigitsDefault, MidpointRounding midpointRounding = MidpointRoundingDefault)
        {
            double iva = (100 + aliquotaIva) / 100;
            // 12.20 × 3 / 1.22 = 30.00; at rate 0 the factor is 1 and the whole total is net.
            double res = rigo.Prezzo * rigo.Quantita / iva;

            if (!round)
                return res;

            return Math.Round(res, fractionalDigits, midpointRounding);
        }

        public static double GetTotaleIvaInclusa(this ScontriniDettagli rigo, bool round = true, int fractionalDigits = FractionalDigitsDefault, MidpointRounding midpointRounding = MidpointRoundingDefault)
        {
            // Only Prezzo × Quantita, with no rate involved, so it can differ by a cent from
            // separately rounded net plus VAT.
            double res = rigo.Prezzo * rigo.Quantita;

            if (!round)
                return res;

            return Math.Round(res, fractionalDigits, midpointRounding);
        }



        public static void SetImponibile(this ScontriniDettagli rigo, double imponibile, double aliquotaIva, bool round = true, int fractionalDigits = FractionalDigitsDefault, MidpointRounding midpointRounding = MidpointRoundingDefault)
        {
            double iva = (100 + aliquotaIva) / 100;
            // Inverse of GetImponibile: 10.00 at rate 22 stores Prezzo 12.20.
            double res = imponibile * iva;

            rigo.Prezzo = round ? Math.Round(res, fractionalDigits, midpointRounding) : res;
        }

        public static void SetTotaleImponibile(this ScontriniDettagli rigo, double totaleImponibile, double aliquotaIva, bool round = true, int fractionalDigits = FractionalDigitsDefault, MidpointRounding midpointRounding = MidpointRoundingDefault)
        {
            // A Quantita of zero or less is overwritten with 1 on the line itself, so this call
            // can also change Quantita, and the division below never uses zero.
            if (rigo.Quantita <= 0)
                rigo.Quantita = 1;

            double iva = (100 + aliquotaIva) / 100;
            // Total 30.00, Quantita 3 and rate 22 give 30 / 3 × 1.22 = 12.20.
            double res = totaleImponibile / rigo.Quantita * iva;

            rigo.Prezzo = round ? Math.Round(res, fractionalDigits, midpointRounding) : res;
        }

        public static void SetTotaleIvaInclusa(this ScontriniDettagli rigo, double totale, bool round = true, int fractionalDigits = FractionalDigitsDefault, MidpointRounding midpointRounding = MidpointRoundingDefault)
        {
            if (rigo.Quantita <= 0)
                rigo.Quantita = 1;

            // Only the unit price is rounded, so the total may not come back exactly: 10.00 over
            // Quantita 3 stores 3.33, and GetTotaleIvaInclusa then returns 9.99.
            double res = totale / rigo.Quantita;

            rigo.Prezzo = round ? Math.Round(res, fractionalDigits, midpointRounding) : res;
        }



        public static double GetTotaleImportoIva(this IEnumerable<ScontriniDettagli> righi, IDictionary<int, double> repartoIdToAliquotaIvaMap, bool round = true, int fractionalDigits = FractionalDigitsDefault, MidpointRounding midpointRounding = MidpointRoundingDefault)
        {
            double res = 0.00;

            foreach (var rigo in righi)
            {
                // A reparto missing from the map leaves aliquotaIva at 0, so that line counts as
                // VAT-free; a null map or sequence throws.
                repartoIdToAliquotaIvaMap.TryGetValue(rigo.IdReparto, out double aliquotaIva);
                
                // Each line is rounded to the default two digits whatever the caller's round and
                // fractionalDigits say, and those settings act only on the final sum; an empty
                // sequence gives 0.
                res += rigo.GetTotaleImportoIva(aliquotaIva);
            }

            if (!round)
                return res;

            return Math.Round(res, fractionalDigits, midpointRounding);
        }

        public static double GetTotaleImponibile(this IEnumerable<ScontriniDettagli> righi, IDictionary<int, double> repartoIdToAliquotaIvaMap, bool round = true, int fractionalDigits = FractionalDigitsDefault, MidpointRounding midpointRounding = MidpointRoundingDefault)
        {
            double res = 0.00;

            foreach (var rigo in righi)
            {
                repartoIdToAliquotaIvaMap.TryGetValue(rigo.IdReparto, out double aliquotaIva);
                
                // As above, per-line net values are rounded with the defaults before they are
                // added.
                res += rigo.GetTotaleImponibile(aliquotaIva);
            }

            if (!round)
                return res;

            return Math.Round(res, fractionalDigits, midpointRounding);
        }

        public static double GetTotaleIvaInclusa(this IEnumerable<ScontriniDettagli> righi, bool round = true, int fractionalDigits = FractionalDigitsDefault, MidpointRounding midpointRounding = MidpointRoundingDefault)
        {
            double res = 0.00;

            foreach (var rigo in righi)
            {
                // Adds per-line gross totals, each already rounded to two digits.
                res += rigo.GetTotaleIvaInclusa();
            }

            if (!round)
                return res;

            return Math.Round(res, fractionalDigits, midpointRounding);
        }
    }
}
