/*
 * Holds the fields of one agenda appointment and writes selected parts of it back to the Agenda
 * table on a MySQL server. Each update method first calls Riattiva(false) on a new
 * ConfiguraMobile, builds one UPDATE statement as text from the passed record, and hands it to the
 * shared UtilityArchivi instance, returning that call's boolean result. Any exception while
 * building or running the statement is caught and returned as false. Only the two note updates are
 * gated by ua.isInternetNo(); the arrival update is not.
 */
using App.Garvedor.mysql;
using System;

using MySql.Data.MySqlClient;
using MySql.Data;


namespace App.Garvedor.mysql
{
    public class AgendaDAL
    {
        /// <summary>
        /// Shared by all three update methods to send their SQL text to the server.
        /// </summary>
        UtilityArchivi ua = new UtilityArchivi();
        public int IDagenda { get; set; }
        public int agenda { get; set; }
        public DateTime data { get; set; }
        public DateTime ora { get; set; }
        public string nominativo { get; set; }
        public string indirizzo { get; set; }
        public string telefono { get; set; }
        public string Annotazione { get; set; }
        public string causale { get; set; }
        public string annota { get; set; }
        public string blocco { get; set; }
        public bool spunta { get; set; }
        public string tecnico { get; set; }
        public string Operatore { get; set; }
        public int idmacchina { get; set; }
        public string AmPm { get; set; }
        public DateTime OraChiamata { get; set; }
        public DateTime dataChiamata { get; set; }
        public DateTime FineOra { get; set; }
        public string mappa { get; set; }
        public int idcliente { get; set; }
        public string zona { get; set; }
        public string Telefono2 { get; set; }
        public string citofono { get; set; }
        public int IDCamioncino { get; set; }
        public DateTime DataInserimento { get; set; }
        public string Settore { get; set; }
        public DateTime Scadenza { get; set; }
        public string Saldo { get; set; }
        public bool Preventivato { get; set; }
        public bool Gratuito { get; set; }
        public string SaldoPreventivato { get; set; }
        public int Stampa { get; set; }
        public string squadra { get; set; }
        public int iDComune { get; set; }
        public string Via { get; set; }
        public string NrCivico { get; set; }
        public string Colore { get; set; }
        public DateTime DataFineOra { get; set; }
        public int IDCantiere { get; set; }
        public string Tiket { get; set; }
        public string referente { get; set; }
        public string Accessi { get; set; }
        public decimal? lat { get; set; }
        public decimal? lon { get; set; }
        public string Piano { get; set; }
        public string Interno { get; set; }
        public string Scala { get; set; }
        public bool ZTL { get; set; }
        public bool Parcheggio { get; set; }
        public int Km { get; set; }
        public string NotediServizio { get; set; }
        public int TipoChiamata { get; set; }
        public int TipoIntervento { get; set; }
        public bool Evidenzia { get; set; }
        public string NoteTecnico { get; set; }
        public int Tipo { get; set; }
        public string Lavorato { get; set; }

        /// <summary>
        /// Expression-bodied, so every read returns the same literal; the date pattern has no time
        /// part and the time pattern stops at minutes.
        /// </summary>
        public string formatoData => "yyyy-MM-dd";
        public string formatoora => "yyyy-MM-dd HH:mm";
        public string Carico { get; set; }
        /// <summary>
        /// Nullable so an arrival can be absent; SetDatiArrivo writes a null here as SQL NULL
        /// rather than a date.
        /// </summary>
        public DateTime? DataArrivo { get; set; }
        public decimal? latArrivo { get; set; }
        public decimal? lonArrivo { get; set; }


        /// <summary>
        /// Targets only the row whose IDAgenda equals item.IDagenda; the ref parameter is read but
        /// never reassigned.
        /// </summary>
        public bool SetDatiArrivo(ref AgendaDAL item)
        {
            new ConfiguraMobile().Riattiva(false);
            var ristulato = false;
            try
            {
                // A null value becomes the bare keyword NULL; otherwise the value is quoted with
                // 24-hour time and seconds, so five past two in the afternoon is written as
                // 14:05:00.
                var _dataArrivo =
                    item.DataArrivo != null
                    ? $" '{item.DataArrivo.Value.ToString("yyyy-MM-dd HH:mm:ss")}' "
                    : "NULL";


                // The separators and decimal count come from MySqlFormat.GeoCoordinateFormatInfo
                // through the "N" format, and the result is quoted; a null coordinate becomes
                // NULL.
                var _lat =
                    item.latArrivo != null
                    ? $" '{string.Format(MySqlFormat.GeoCoordinateFormatInfo, "{0:N}", item.latArrivo.Value)}' "
                    : "NULL";

                var _lon =
                    item.lonArrivo != null
                    ? $" '{string.Format(MySqlFormat.GeoCoordinateFormatInfo, "{0:N}", item.lonArrivo.Value)}' "
                    : "NULL";


                string result = @"
                    UPDATE Agenda 
                        SET  DataArrivo = " + _dataArrivo + $",  latArrivo = {_lat}," +
                    $" lonArrivo = {_lon}" + $"  WHERE IDAgenda = {item.IDagenda}";

                // The returned flag is exactly what operazioneSuServer reports.
                ristulato = ua.operazioneSuServer(result);
            }
            catch (Exception ex)
            {
                ristulato = false;
            }
            return ristulato;
        }

        /// <summary>
        /// Replaces the Annota column of the row matching Ins.IDagenda with Ins.annota.
        /// </summary>
        public bool UpdagendaEffettuato(ref AgendaDAL Ins)
        {
            new ConfiguraMobile().Riattiva(false);
            var ristulato = false;
            try
            {
                // Backslashes are doubled and single quotes doubled, so a\b'c is written as
                // 'a\\b''c'. A null annota throws on ToString, which the catch turns into false.
                string result = "update Agenda set Annota = '" + (Ins.annota).ToString().Replace("\\", "\\\\").Replace("'", "''") + "' where Idagenda = " + Ins.IDagenda.ToString() + "";
                // The statement is sent only when isInternetNo returns true; otherwise the method
                // returns false without contacting the server.
                ristulato = ua.isInternetNo();
                if (ristulato)
                {
                    ristulato = ua.operazioneSuServer(result);
                }
                else
                {
                    ristulato = false;
                }
            }
            catch (Exception ex)
            {
                ristulato = false;
            }
            return ristulato;
        }

        /// <summary>
        /// Saves the technician note and sets Evidenzia to 1 in the same statement, so every
        /// successful note save also flags the row.
        /// </summary>
        public bool UpdagendaNoteTecnico(ref AgendaDAL Ins)
        {
            new ConfiguraMobile().Riattiva(false);
            var ristulato = false;
            try
            {
                string result = $@"UPDATE agenda SET notetecnico = '{(Ins.NoteTecnico).ToString().Replace("\\", "\\\\").Replace("'", "''")}', Evidenzia = 1   WHERE (IDagenda = {Ins.IDagenda})";

                // When this check fails, ristulato keeps its initial false and no statement is
                // sent.
                if (ua.isInternetNo())
                {
                    // Runs through eseguiUpdateServer, not the operazioneSuServer call used by the
                    // other two methods.
                    ristulato = ua.eseguiUpdateServer(result);
                }
            }
            catch (Exception ex)
            {
                ristulato = false;
            }
            return ristulato;
        }
    }
}
