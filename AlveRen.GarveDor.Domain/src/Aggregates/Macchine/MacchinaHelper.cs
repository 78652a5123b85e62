/*
 * Stateless helpers for machine records. They map numeric maintenance, heat-group and fuel codes
 * to a machine-type value, parse and format sticker dates written day/month/year or month/year,
 * build a one-line display string, and compute next due dates. In the due-date calculations
 * DateTime.MinValue stands for an unset date. The analysis and maintenance calculations follow one
 * rule set and clip the day through GetDataNelMese. CalcolaNuovaScadenzaBollino compares against a
 * new analysis due date, so the caller has to supply that value, for example one taken from
 * CalcolaNuovaScadenzaAnalisi.
 */
using System;
using System.Globalization;

namespace AlveRen.GarveDor.Domain.Aggregates.Macchine
{
    public static class MacchinaHelper
    {
        public static string GetTipoMacchina(int tipoManutenzione, int gruppoTermico, int tipoCombustibile, bool circuiti)
        {
            // A heat-group code not defined in MacchinaTipoGruppoValues falls back to 1. For
            // example, (1, 99, 3, false) is handled as group 1 and, because the fuel code is 3,
            // yields TermicoBiomassa.
            gruppoTermico = Enum.IsDefined(typeof(MacchinaTipoGruppoValues), gruppoTermico) ? gruppoTermico : 1;
            switch (tipoManutenzione)
            {
                case 1:
                    switch (gruppoTermico)
                    {
                        case 1:
                            return tipoCombustibile == 3 ? TipoMacchinaValues.TermicoBiomassa.Value : TipoMacchinaValues.Termico.Value;
                        case 2:
                            return TipoMacchinaValues.TermicoModulare.Value;
                        case 3:
                            return TipoMacchinaValues.TermicoCollettato.Value;
                        default:
                            return TipoMacchinaValues.Termico.Value;
                    }
                case 2:
                    return TipoMacchinaValues.ImpiantoGenerico.Value;
                case 3:
                    // The circuiti flag is read only for maintenance type 3.
                    return !circuiti ? TipoMacchinaValues.Clima.Value : TipoMacchinaValues.ClimaCircuiti.Value;
                case 4:
                    return TipoMacchinaValues.Scambiatore.Value;
                // Any other maintenance type yields an empty string rather than throwing.
                default:
                    return "";
            }
        }

        /// <summary>
        /// Tries the four day-bearing formats first, then the month/year ones, and stops at the
        /// first format that parses. hasDay reports which kind matched. A month/year input such as
        /// "3/2024" gives 1 March 2024 with hasDay false. Null, empty or unmatched text returns
        /// null with hasDay false.
        /// </summary>
        public static DateTime? ParseDateBollino(string dataBollino, out bool hasDay)
        {
            DateTime result = DateTime.MinValue;
            if (!string.IsNullOrEmpty(dataBollino))
            {

                // Parsing uses the it-IT culture, whose date separator is the '/' in the formats.
                // Because the branches are else-if, a format that parses to DateTime.MinValue ends
                // the search and falls through to return null.
                if (DateTime.TryParseExact(dataBollino, "dd/MM/yyyy", new CultureInfo("it-IT"), DateTimeStyles.None, out result))
                {
                    if (result > DateTime.MinValue)
                    {
                        hasDay = true;
                        return result;
                    }
                }
                else if (DateTime.TryParseExact(dataBollino, "d/MM/yyyy", new CultureInfo("it-IT"), DateTimeStyles.None, out result))
                {
                    if (result > DateTime.MinValue)
                    {
                        hasDay = true;
                        return result;
                    }
                }
                else if (DateTime.TryParseExact(dataBollino, "dd/M/yyyy", new CultureInfo("it-IT"), DateTimeStyles.None, out result))
                {
                    if (result > DateTime.MinValue)
                    {
                        hasDay = true;
                        return result;
                    }
                }
                else if (DateTime.TryParseExact(dataBollino, "d/M/yyyy", new CultureInfo("it-IT"), DateTimeStyles.None, out result))
                {
                    if (result > DateTime.MinValue)
                    {
                        hasDay = true;
                        return result;
                    }
                }
                else if (DateTime.TryParseExact(dataBollino, "MM/yyyy", new CultureInfo("it-IT"), DateTimeStyles.None, out result))
                {
                    if (result > DateTime.MinValue)
                    {
                        hasDay = false;
                        return result;
                    }
                }
                else if (DateTime.TryParseExact(dataBollino, "M/yyyy", new CultureInfo("it-IT"), DateTimeStyles.None, out result))
                {
                    if (result > DateTime.MinValue)
                    {
                        hasDay = false;
                        return result;
                    }
                }
            }

            hasDay = false;
            // After a failed TryParseExact, result holds DateTime.MinValue, so this returns null.
            return result > DateTime.MinValue ? result : null;
        }

        public static string FormatDisplay(string denominazione, string marca, string modello, string matricola, string codiceImpianto)
        {
            // Concatenation turns a null part into an empty one and keeps both separators. For
            // example, a null marca gives "A -  - C - D - E".
            return denominazione + " - " + marca + " - " + modello + " - " + matricola + " - " + codiceImpianto;
        }

        /// <summary>
        /// Computes the next analysis due date from the maintenance date, the last due date and a
        /// cadence in years. The target year is the maintenance year plus the cadence. The last due
        /// date's day and month survive only while that date is within 60 days of the reference
        /// date; otherwise the maintenance date's day and month are used.
        /// </summary>
        public static DateTime CalcolaNuovaScadenzaAnalisi(DateTime dataManutenzione, DateTime dataUltimaScadenza, int anniCadenza)
        {
            DateTime nuovaScadenza = DateTime.MinValue;
            // With no last due date, the maintenance date serves as one. If both dates are unset,
            // MinValue is returned.
            if (dataUltimaScadenza == DateTime.MinValue)
            {
                dataUltimaScadenza = dataManutenzione;
            }

            if (dataUltimaScadenza > DateTime.MinValue)
            {
                int giornoScadenza = dataUltimaScadenza.Day;
                int meseScadenza = dataUltimaScadenza.Month;
                int annoScadenza = dataUltimaScadenza.Year;

                // If the last due date is already in the target year, the year stays. For example,
                // with maintenance on 10/03/2024 and a cadence of 2, a last due date of 20/02/2026
                // is within 60 days of 10/03/2026 and is returned. A last due date of 15/09/2026
                // would become 10/03/2026.
                if (dataUltimaScadenza.Year == dataManutenzione.Year + anniCadenza)
                {
                    if (dataUltimaScadenza >= dataManutenzione.AddYears(anniCadenza).AddDays(-60) && dataUltimaScadenza <= dataManutenzione.AddYears(anniCadenza).AddDays(60))
                    {
                        giornoScadenza = dataUltimaScadenza.Day;
                        meseScadenza = dataUltimaScadenza.Month;
                    }
                    else
                    {
                        giornoScadenza = dataManutenzione.Day;
                        meseScadenza = dataManutenzione.Month;
                    }
                }
                else if (dataUltimaScadenza.Year < dataManutenzione.Year + anniCadenza)
                {
                    // Here the last due date falls before the target year. Its day and month are
                    // kept only if it lies in the maintenance year within 60 days of the
                    // maintenance date. For example, maintenance on 10/03/2024, a last due date of
                    // 01/04/2024 and a cadence of 2 give 01/04/2026, while a last due date of
                    // 15/09/2024 gives 10/03/2026.
                    if (dataUltimaScadenza.Year == dataManutenzione.Year)
                    {
                        if (dataUltimaScadenza >= dataManutenzione.AddDays(-60) && dataUltimaScadenza <= dataManutenzione.AddDays(60))
                        {
                            giornoScadenza = dataUltimaScadenza.Day;
                            meseScadenza = dataUltimaScadenza.Month;
                        }
                        else
                        {
                            giornoScadenza = dataManutenzione.Day;
                            meseScadenza = dataManutenzione.Month;
                        }
                    }
                    else
                    {
                        giornoScadenza = dataManutenzione.Day;
                        meseScadenza = dataManutenzione.Month;
                    }

                    annoScadenza = dataManutenzione.Year + anniCadenza;
                }

                // If the last due date's year is past the target year, it is kept unchanged. A 29
                // Feb moved to a non-leap year becomes 28 Feb.
                nuovaScadenza = GetDataNelMese(annoScadenza, meseScadenza, giornoScadenza);
            }

            return nuovaScadenza;
        }

        /// <summary>
        /// Computes the next sticker due date. A last due date in a year after the maintenance year
        /// is returned unchanged, minus its time. Otherwise, a last due date in the same month and
        /// year as a set new analysis date is kept. A last due date whose cadence-shifted value is
        /// not after the maintenance date moves to the maintenance year plus the cadence. In any
        /// other case the cadence is simply added.
        /// </summary>
        public static DateTime CalcolaNuovaScadenzaBollino(DateTime dataManutenzione, DateTime dataNuovaScadenzaAnalisi, DateTime dataUltimaScadenza, int anniCadenza)
        {
            DateTime nuovaScadenza = DateTime.MinValue;
            if (dataUltimaScadenza.Year <= dataManutenzione.Year)
            {
                if (dataNuovaScadenzaAnalisi > DateTime.MinValue && dataUltimaScadenza.Month == dataNuovaScadenzaAnalisi.Month && dataUltimaScadenza.Year == dataNuovaScadenzaAnalisi.Year)
                {
                    nuovaScadenza = new DateTime(dataUltimaScadenza.Year, dataUltimaScadenza.Month, dataUltimaScadenza.Day);
                }
                else if (dataUltimaScadenza.AddYears(anniCadenza) <= dataManutenzione)
                {
                    // For example, a last due date of 15/05/2022, maintenance on 10/06/2024 and a
                    // cadence of 2: 15/05/2024 is not after the maintenance date, so the result is
                    // 15/05/2026. An unset last due date normally lands here and gives 1 January
                    // of the maintenance year plus the cadence.
                    nuovaScadenza = GetDataNelMese(dataManutenzione.Year + anniCadenza, dataUltimaScadenza.Month, dataUltimaScadenza.Day);
                }
                else
                {
                    // For example, a last due date of 15/09/2023, maintenance on 10/06/2024 and a
                    // cadence of 2: 15/09/2025 is after the maintenance date and is returned.
                    // AddYears turns 29 February into 28 February in a non-leap year.
                    nuovaScadenza = dataUltimaScadenza.Date.AddYears(anniCadenza);
                }
            }
            else
            {
                nuovaScadenza = new DateTime(dataUltimaScadenza.Year, dataUltimaScadenza.Month, dataUltimaScadenza.Day);
            }

            return nuovaScadenza;
        }

        /// <summary>
        /// Returns MinValue when there is no last due date. Otherwise the cadence, at least one
        /// year, is added to the last due date. If the maintenance date is set and the result's
        /// year is not later than the maintenance year, the result becomes one year after the
        /// maintenance date, whatever the cadence.
        /// </summary>
        public static DateTime CalcolaNuovaScadenzaContratto(DateTime dataManutenzione, DateTime dataUltimaScadenza, int anniCadenza)
        {
            DateTime scadenza = DateTime.MinValue;
            if (dataUltimaScadenza > DateTime.MinValue)
            {
                // A cadence of zero or less is treated as one year.
                if (anniCadenza < 1)
                {
                    anniCadenza = 1;
                }

                if (dataUltimaScadenza.Year <= DateTime.Now.Year)
                {
                    dataUltimaScadenza.AddYears(anniCadenza);
                }
                
                scadenza = dataUltimaScadenza.Date.AddYears(anniCadenza);
                // For example, a last due date of 01/01/2023 with a cadence of 1 gives 01/01/2024.
                // With maintenance on 15/06/2024 that year is not later, so the result is
                // 15/06/2025.
                if (dataManutenzione > DateTime.MinValue && scadenza.Year <= dataManutenzione.Year)
                {
                    scadenza = dataManutenzione.Date.AddYears(1);
                }
            }
            return scadenza;
        }

        /// <summary>
        /// Computes the next maintenance due date with the same branches, 60-day windows and
        /// fallbacks as CalcolaNuovaScadenzaAnalisi, so the worked cases there apply here too. A
        /// change to one of the two methods leaves the other as it is.
        /// </summary>
        public static DateTime CalcolaNuovaScadenzaManutenzione(DateTime dataManutenzione, DateTime dataUltimaScadenza, int anniCadenza)
        {
            DateTime nuovaScadenza = DateTime.MinValue;
            if (dataUltimaScadenza == DateTime.MinValue)
            {
                dataUltimaScadenza = dataManutenzione;
            }

            if (dataUltimaScadenza > DateTime.MinValue)
            {
                int giornoScadenza = dataUltimaScadenza.Day;
                int meseScadenza = dataUltimaScadenza.Month;
                int annoScadenza = dataUltimaScadenza.Year;
                if (dataUltimaScadenza.Year == dataManutenzione.Year + anniCadenza)
                {
                    if (dataUltimaScadenza >= dataManutenzione.AddYears(anniCadenza).AddDays(-60) && dataUltimaScadenza <= dataManutenzione.AddYears(anniCadenza).AddDays(60))
                    {
                        giornoScadenza = dataUltimaScadenza.Day;
                        meseScadenza = dataUltimaScadenza.Month;
                    }
                    else
                    {
                        giornoScadenza = dataManutenzione.Day;
                        meseScadenza = dataManutenzione.Month;
                    }
                }
                else if (dataUltimaScadenza.Year < dataManutenzione.Year + anniCadenza)
                {
                    if (dataUltimaScadenza.Year == dataManutenzione.Year)
                    {
                        if (dataUltimaScadenza >= dataManutenzione.AddDays(-60) && dataUltimaScadenza <= dataManutenzione.AddDays(60))
                        {
                            giornoScadenza = dataUltimaScadenza.Day;
                            meseScadenza = dataUltimaScadenza.Month;
                        }
                        else
                        {
                            giornoScadenza = dataManutenzione.Day;
                            meseScadenza = dataManutenzione.Month;
                        }
                    }
                    else
                    {
                        giornoScadenza = dataManutenzione.Day;
                        meseScadenza = dataManutenzione.Month;
                    }

                    annoScadenza = dataManutenzione.Year + anniCadenza;
                }

                // A last due date whose year is already past the target year reaches this call
                // unchanged. A day beyond the month's end is clipped.
                nuovaScadenza = GetDataNelMese(annoScadenza, meseScadenza, giornoScadenza);
            }

            return nuovaScadenza;
        }

        /// <summary>
        /// The date with the day cut to the month's last, so 29 Feb in a non-leap year gives 28 Feb.
        /// </summary>
        private static DateTime GetDataNelMese(int anno, int mese, int giorno)
        {
            return new DateTime(anno, mese, Math.Min(giorno, DateTime.DaysInMonth(anno, mese)));
        }

        /// <summary>
        /// Day-bearing formats, tried as a set. The single-letter d and M also accept two digits,
        /// so padded and unpadded days and months both parse.
        /// </summary>
        private static readonly string[] BollinoFormatStringsWithDay = {
                                    "dd/MM/yyyy",
                                    "d/MM/yyyy",
                                    "dd/M/yyyy",
                                    "d/M/yyyy"
                                };

        /// <summary>
        /// Month/year formats. A match gets day 1, so "03/2024" parses to 1 March 2024.
        /// </summary>
        private static readonly string[] BollinoFormatStringsWithoutDay = { "MM/yyyy", "M/yyyy" };

        /// <summary>
        /// Array-based counterpart of ParseDateBollino. It returns true with the date and whether a
        /// day was present. For null, empty or unmatched text it returns false, with MinValue and
        /// hasDay false.
        /// </summary>
        public static bool TryParseDataBollino(string data, out DateTime result, out bool hasDay)
        {
            if (string.IsNullOrEmpty(data))
            {
                result = DateTime.MinValue;
                hasDay = false;
                return false;
            }

            // The month/year attempt sits in the else branch. A day-bearing match equal to
            // MinValue therefore returns false without trying the month/year formats.
            if (DateTime.TryParseExact(data, BollinoFormatStringsWithDay, new CultureInfo("it-IT"), DateTimeStyles.None, out result))
            {
                if (result > DateTime.MinValue)
                {
                    hasDay = true;
                    return true;
                }
            }
            else
            if (DateTime.TryParseExact(data, BollinoFormatStringsWithoutDay, new CultureInfo("it-IT"), DateTimeStyles.None, out result))
            {
                if (result > DateTime.MinValue)
                {
                    hasDay = false;
                    return true;
                }
            }

            result = DateTime.MinValue;
            hasDay = false;
            return false;
        }

        /// <summary>
        /// Null or empty text returns defaultValue. Text that is present but fails to parse returns
        /// null, not defaultValue. The hasDay flag is discarded.
        /// </summary>
        public static DateTime? ParseDataBollinoOrDefault(string data, DateTime? defaultValue = null)
        {
            if (string.IsNullOrEmpty(data))
            {
                return defaultValue;
            }

            if (TryParseDataBollino(data, out DateTime result, out _))
            {
                return result;
            }

            return null;
        }

        public static string FormatDataBollino(DateTime? date, string defaultValue = "")
        {
            if (date is null)
            {
                return defaultValue;
            }

            // MinValue counts as unset, the same as null.
            if (date.Value <= DateTime.MinValue)
            {
                return defaultValue;
            }

            // Only month and year are written, so 05/03/2024 becomes "03/2024". In a custom
            // format, '/' is replaced by the current culture's date separator.
            return date.Value.ToString("MM/yyyy");
        }
    }
}
