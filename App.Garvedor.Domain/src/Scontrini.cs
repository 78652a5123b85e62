/*
 * Defines the local receipt row and a helper that turns a date-time to and from text in one fixed
 * day-month-year, 24-hour pattern. ToString gives empty text for null or DateTime.MinValue, and
 * Parse gives null for empty or non-matching text, so a round trip keeps minutes and drops
 * seconds.
 */
using SQLite;
using System;
using System.Globalization;

namespace App.Garvedor.Domain
{
    public static class ScontrinoDataOraStampaHelper
    {
        public const string Format = "dd-MM-yyyy HH:mm";

        public static string ToString(DateTime? dataOra)
        {
            if (!dataOra.HasValue)
                return "";

            if (!dataOra.HasValue)
                return "";

            // Nothing is below MinValue, so this catches only default(DateTime), which prints as
            // empty instead of as year one.
            if (dataOra.Value <= DateTime.MinValue)
                return "";

            return dataOra.Value.ToString(Format);
        }

        public static DateTime? Parse(string dataOra)
        {
            if (string.IsNullOrEmpty(dataOra))
                return null;

            // Exact matching means text that has seconds or a different layout returns null
            // instead of throwing.
            bool parsingResult = DateTime.TryParseExact(dataOra, Format, new CultureInfo("it-IT"), DateTimeStyles.None, out DateTime result);

            if (!parsingResult)
                return null;

            return result;
        }
        
    }

    public class Scontrini
    {
        /// <summary>
        /// IdOffline is the key SQLite assigns locally; Id is an ordinary field and stays 0 until
        /// something sets it.
        /// </summary>
        [PrimaryKey]
        [AutoIncrement]
        public int IdOffline { get; set; }
        public int Id { get; set; }
        public int IdDitta { get; set; }
        public string CodiceFiscale { get; set; }
        public int TipoPagamento { get; set; }
        public string CodiceLotteria { get; set; }
        public sbyte Stampato { get; set; }
        public bool DaStampare { get; set; }
        public string Risposta { get; set; }
        public string Operatore { get; set; }
        public DateTime Data { get; set; }
        /// <summary>
        /// DataOra holds the text form written with ScontrinoDataOraStampaHelper.Format, alongside
        /// Data as a DateTime.
        /// </summary>
        public string DataOra { get; set; }
        public string Documento { get; set; }
        public int IdLavoro { get; set; }
        public bool Contabilizza { get; set; }
        public int IdCliente { get; set; }
    }
}
