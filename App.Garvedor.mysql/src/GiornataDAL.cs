/*
 * Pushes records kept on the device to the MySQL server tables cantierigiornate and related
 * tables. The three setters build UPDATE statements from the passed object's properties and run
 * them through UtilityArchivi.operazioneSuServer. SincronizzaGiornata drives the update path: it
 * reads the local day record, writes it, then syncs its checklist items, employee cost rows and
 * signatures, and marks the local record synchronized only when all four succeed. The insert paths
 * write the server-assigned id back to the local store, so a later run updates the row instead of
 * inserting it again. Exceptions inside each try are caught and reported as false.
 */
using System;
using System.Collections.Generic;
using App.Garvedor.mysql.Resources.DataHelper;
using App.Garvedor.Domain;
using MySql.Data.MySqlClient;
using AlveRen.Parsing;

namespace App.Garvedor.mysql
{
    public class GiornataDAL
    {
        /// <summary>
        /// Used only by SincronizzainsDipendenti to link local rows to new server ids;
        /// SincronizzaInsFirme creates its own instance.
        /// </summary>
        private Database db = new Database();
        /// <summary>
        /// Runs every SQL statement built here; its boolean becomes the setters' result.
        /// </summary>
        private UtilityArchivi ua = new UtilityArchivi();
        private string folder = System.Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        /// <summary>
        /// Server-side key used in the WHERE clause of every UPDATE built by this class.
        /// </summary>
        public int IdGiornata { get; set; }
        public string AnnotazioneRientro { get; set; }
        public int StatoMobile { get; set; }
        public DateTime? StartDate { get; set; }
        /// <summary>
        /// A null coordinate or time is written as the SQL literal NULL, which clears the column
        /// rather than leaving it unchanged.
        /// </summary>
        public decimal? latStartDate { get; set; }
        public decimal? lonStartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public decimal? latEndDate { get; set; }
        public decimal? lonEndDate { get; set; }
        public DateTime? OraArrivo { get; set; }
        public DateTime? OraFine { get; set; }

        /// <summary>
        /// Writes the arrival time and start coordinates for item.IdGiornata; only item's values
        /// are read, not this instance's.
        /// </summary>
        public bool SetDatiArrivo(ref GiornataDAL item)
        {
            // Called before the try, so an exception from Riattiva reaches the caller instead of
            // becoming false.
            ConfiguraMobile cmob = new ConfiguraMobile();
            cmob.Riattiva(false);
            try
            {
                // Non-null values are wrapped in single quotes; a null OraArrivo yields "OraArrivo
                // = NULL, ".
                string strOraArrivo = item.OraArrivo != null ? " '" + item.OraArrivo.Value.ToString("yyyy-MM-dd HH:mm:ss") + "' " : "NULL";
                // The 'N' specifier under MySqlFormat.GeoCoordinateFormatInfo takes its separators
                // and decimal count from that format info, not from the thread culture.
                string strLatStartDate = item.latStartDate != null ? " '" + String.Format(MySqlFormat.GeoCoordinateFormatInfo, "{0:N}", item.latStartDate.Value) + "' " : "NULL";
                string strLonStartDate = item.lonStartDate != null ? " '" + String.Format(MySqlFormat.GeoCoordinateFormatInfo, "{0:N}", item.lonStartDate.Value) + "' " : "NULL";
                string sql = "UPDATE cantierigiornate SET " +
                " OraArrivo = " + strOraArrivo + ", " +
                " latStartDate = " + strLatStartDate + ", " +
                " lonStartDate = " + strLonStartDate + " " +
                " WHERE IdGiornata = " + item.IdGiornata.ToString();

                return ua.operazioneSuServer(sql);
            }
            catch (Exception exp)
            {
                return false;
            }
        }

        /// <summary>
        /// Follows the same pattern as SetDatiArrivo for the end time and end coordinates, and also
        /// sets StatoMobile to 1 in the same statement, whatever item.StatoMobile holds.
        /// </summary>
        public bool SetDatiChiusura(ref GiornataDAL item)
        {
            ConfiguraMobile cmob = new ConfiguraMobile();
            cmob.Riattiva(false);
            try
            {
                string strOraFine = item.OraFine != null ? " '" + item.OraFine.Value.ToString("yyyy-MM-dd HH:mm:ss") + "' " : "NULL";
                string strLatEndDate = item.latEndDate != null ? " '" + String.Format(MySqlFormat.GeoCoordinateFormatInfo, "{0:N}", item.latEndDate.Value) + "' " : "NULL";
                string strLonEndDate = item.lonEndDate != null ? " '" + String.Format(MySqlFormat.GeoCoordinateFormatInfo, "{0:N}", item.lonEndDate.Value) + "' " : "NULL";
                string sql = "UPDATE cantierigiornate SET " +
                " OraFine = " + strOraFine + ", " +
                " latEndDate = " + strLatEndDate + ", " +
                " lonEndDate = " + strLonEndDate + ", " +
                " StatoMobile = 1 " +
                " WHERE IdGiornata = " + item.IdGiornata.ToString();

                return ua.operazioneSuServer(sql);
            }
            catch (Exception exp)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes AnnotazioneRientro and StatoMobile for Ins.IdGiornata.
        /// </summary>
        public bool UpdGiornata(ref GiornataDAL Ins)
        {
            ConfiguraMobile cmob = new ConfiguraMobile();
            cmob.Riattiva(false);
            bool ris = false;
            try
            {
                string @fields = "";
                // A null note is left out of SET and keeps the server value, while an empty string
                // is written and clears it. The trailing comma joins it to StatoMobile, which is
                // always present, e.g. "AnnotazioneRientro='ok',StatoMobile=2 ".
                if (Ins.AnnotazioneRientro != null)
                {
                    fields += "AnnotazioneRientro='" + MySqlHelper.EscapeString(Ins.AnnotazioneRientro) + "',";
                }
                fields += "StatoMobile=" + Ins.StatoMobile.ToString() + " ";

                string sqlQuery = " Update cantierigiornate SET ";
                sqlQuery += fields;
                sqlQuery += " where IdGiornata =" + Ins.IdGiornata.ToString();

                ris = ua.operazioneSuServer(sqlQuery);
            }
            catch (Exception exc)
            {
                ris = false;
            }
            return ris;
        }

        /// <summary>
        /// id is the local record id; the day is written using the server IdGiornata stored in that
        /// record.
        /// </summary>
        public bool SincronizzaGiornata(int id)
        {
            try
            {
                GiornataDAL gdal = new GiornataDAL();
                LeggiGiornateCantieri leggigg = new LeggiGiornateCantieri();
                var g = new GiornateCantiere();
                g = leggigg.GetByIdOffline(id);
                // Local values are strings. A parse failure falls back to 0 for ids and null for
                // coordinates, so an unparsable IdGiornata produces WHERE IdGiornata = 0.
                gdal.IdGiornata = Parser.ParseInt32(g.IdGiornata, 0);
                gdal.StatoMobile = Parser.ParseInt32(g.StatoMobile, 0);
                gdal.AnnotazioneRientro = g.AnnotazioneRientro;
                gdal.latStartDate = Parser.ParseNullableDecimal(g.latStartDate, null);
                gdal.lonStartDate = Parser.ParseNullableDecimal(g.lonStartDate, null);
                gdal.latEndDate = Parser.ParseNullableDecimal(g.latEndDate, null);
                gdal.lonEndDate = Parser.ParseNullableDecimal(g.lonEndDate, null);
                bool ris = false;
                bool risL = false;
                bool risD = false;
                bool risF = false;
                // The day row is written first. The child syncs then look up local rows by the
                // server id gdal.IdGiornata, with g.Id passed as the local id.
                ris = gdal.UpdGiornata(ref gdal);
                // Each child sync has its own try, so one that throws still lets the others run;
                // its flag then stays false.
                try
                {
                    risL = SincronizzaUpdLavorazioni(gdal.IdGiornata, g.Id);
                }
                catch(Exception exc) { }
                try
                {
                    risD = SincronizzaUpdDipendenti(gdal.IdGiornata, g.Id);
                }
                catch (Exception exc) { }
                try
                {
                    risF = SincronizzaUpdFirme(gdal.IdGiornata);
                }
                catch (Exception exc) { }
                // Only when all four steps report true is the local record flagged with
                // SetModificatoSincronizzato; otherwise it stays pending for a later run.
                if(ris & risL & risD & risF)
                {
                    LeggiGiornateCantieri l = new LeggiGiornateCantieri();
                    l.SetModificatoSincronizzato(g.Id);
                }
                // true means only that reading and mapping the local record did not throw; failed
                // sub-steps show up only as the missing synchronized flag.
                return true;
            }
            catch (Exception exc)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads signatures by local intervention id. Insert runs only when IdDatabase is still
        /// 0, and the local record is then linked to the returned id and Idgiornata.
        /// </summary>
        public bool SincronizzaInsFirme(int Idgiornata,int id)
        {
            try
            {
                Database db = new Database();
                LeggiFirme lf = new LeggiFirme();
                var f = new Firme();
                f = lf.GetByIdInterventoOffline(id);

                // A record with Id 0 is treated like a missing one: nothing is written and the
                // method still returns true.
                if (f != null && f.Id != 0)
                {
                    firmeDAL fd = new firmeDAL();
                    fd.id = f.IdDatabase;
                    fd.IdGiornata = f.IdGiornata;
                    // FromBase64String throws on a malformed string, which makes the whole
                    // method return false.
                    fd.FirmaCliente = (!string.IsNullOrEmpty(f.FirmaCliente)) ? Convert.FromBase64String(f.FirmaCliente) : null;
                    fd.FirmaTecnico = (!string.IsNullOrEmpty(f.FirmaTecnico)) ? Convert.FromBase64String(f.FirmaTecnico) : null;
                    // Records whose IdDatabase is already set are left untouched, since this
                    // method has no update branch, unlike SincronizzaUpdFirme.
                    if (fd.id == 0)
                    {
                        fd.Insert(ref fd);
                        db.UpdateDettIntFirme(f.Id, fd.id, Idgiornata);
                    }
                }
                return true;
            }
            catch(Exception exc)
            {
                return false;
            }
        }
        public bool SincronizzaUpdFirme(int idGiornata)
        {
            try
            {
                LeggiFirme lf = new LeggiFirme();
                var f = new Firme();
                // Looked up by day id rather than intervention id, so at most one signature record
                // is handled per call.
                f = lf.GetByIdGiornata(idGiornata);

                if (f != null && f.Id != 0)
                {
                    firmeDAL fd = new firmeDAL();
                    fd.id = f.IdDatabase;
                    fd.IdGiornata = f.IdGiornata;
                    fd.FirmaCliente = (!string.IsNullOrEmpty(f.FirmaCliente)) ? Convert.FromBase64String(f.FirmaCliente) : null;
                    fd.FirmaTecnico = (!string.IsNullOrEmpty(f.FirmaTecnico)) ? Convert.FromBase64String(f.FirmaTecnico) : null;
                    // After an insert, SetIdByIdOffline stores the new server id locally, so the
                    // next call takes the Update branch. If Insert throws, the local id stays 0
                    // and the method returns false.
                    if (fd.id == 0)
                    {
                        fd.Insert(ref fd);
                        lf.SetIdByIdOffline(f.Id, fd.id);
                    }
                    else
                    {
                        fd.Update(ref fd);
                    }
                }
                return true;
            }
            catch (Exception exc)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the local cost rows for IdGiornata and inserts or updates each one on the server,
        /// in list order.
        /// </summary>
        public bool SincronizzaUpdDipendenti(int IdGiornata, int id)
        {
            try
            {
                LeggiGiornateCantiereCostiDipendenti leggidip = new LeggiGiornateCantiereCostiDipendenti();
                List<GiornataCostiDipendenti> obj = leggidip.GetListByIdGiornata(IdGiornata);
                // A null list and an empty list both count as success.
                if (obj == null)
                {
                    obj = new List<GiornataCostiDipendenti>();
                }
                if (obj.Count == 0)
                {
                    return true;
                }
                foreach (GiornataCostiDipendenti i in obj)
                {
                    GiornataCostiDipendentiDAL gdal = new GiornataCostiDipendentiDAL();
                    gdal.IDCostiDipendenti = Parser.ParseInt32(i.IDCostiDipendenti, 0);
                    gdal.IDRegistro = Parser.ParseInt32(i.IDRegistro, 0);
                    gdal.IDDipendente = Parser.ParseInt32(i.IDDipendente, 0);
                    gdal.IDCantiere = Parser.ParseInt32(i.IDCantiere, 0);
                    // Giorno passes through CorreggiFormatoData before parsing; text that still
                    // fails to parse becomes null.
                    gdal.Giorno = AlveRen.GarveDor.Domain.Helpers.ParseHelper.ParseNullableDateOrDefault(AlveRen.GarveDor.Domain.Helpers.ParseHelper.CorreggiFormatoData(i.Giorno), null);
                    gdal.oreLavorative = i.oreLavorative;

                    // The per-day cost sent to the server is recomputed here from hourly cost and
                    // hours, not taken from the local row.
                    var costo = Parser.ParseDouble(i.ImportoCostoOra, 0.0);

                    gdal.ImportoCostoOra = costo;

                    // oreLavorative is read as "h:mm" text: "7:30" gives 7 + 30/60.0 = 7.5 hours,
                    // and at a cost of 12.40 that is 93.00. Any part after the minutes is ignored.
                    // Text without ':' or with a non-numeric part throws, so the method returns
                    // false, and rows already processed stay written.
                    var arr = gdal.oreLavorative.ToString().Split(':');
                    var ore = int.Parse(arr[0]);
                    var minuti = int.Parse(arr[1]);
                    var tempo = ore + (minuti / 60.0);

                    var cal = costo * tempo;
                    // Rounds to two decimals with halves going away from zero, e.g. 8.25 × 1.5 =
                    // 12.375 becomes 12.38.
                    var imp = Math.Round(cal, 2, MidpointRounding.AwayFromZero);
                    gdal.ImportoCostoGiorno = imp;

                    gdal.orestraordinario = i.orestraordinario;
                    gdal.costoOraStraordinario = Parser.ParseDouble(i.costoOraStraordinario, 0.0);
                    gdal.PAGHE = Parser.ParseDouble(i.PAGHE, 0.0);
                    gdal.daOra = i.daOra;
                    gdal.aOra = i.aOra;

                    gdal.DescrizioneCosto = i.DescrizioneCosto;
                    gdal.IdLavoro = Parser.ParseInt32(i.IdLavoro, 0);
                    gdal.Tecnico = i.Tecnico;
                    gdal.oreLavorative2 = i.oreLavorative2;
                    gdal.daOra2 = i.daOra2;
                    gdal.TotoreLavorative = i.TotoreLavorative;
                    gdal.aOra2 = i.aOra2;
                    gdal.IdGiornata = Parser.ParseInt32(i.IdGiornata, 0);

                    // An id of 0 means the row is not on the server yet. After the insert, the new
                    // id is written back into the local row through leggidip.Update, so a rerun
                    // updates it instead of duplicating it.
                    if (gdal.IDCostiDipendenti == 0)
                    {
                        gdal.InsGiornataDipendenti(ref gdal);
                        i.IDCostiDipendenti = gdal.IDCostiDipendenti.ToString();
                        leggidip.Update(i);
                    }
                    else
                    {
                        gdal.UpdGiornataDipendenti(ref gdal);
                    }
                }
                return true;
            }
            catch (Exception exc)
            {
                return false;
            }
        }

        /// <summary>
        /// Insert-only sync of the intervention employee rows read by local id id; the IdLavoro
        /// parameter is not read.
        /// </summary>
        public bool SincronizzainsDipendenti(int IdLavoro,int id)
        {
            try
            {
                LeggiInterventoDipendenti leggidip = new LeggiInterventoDipendenti();
                List<InterventiDipendenti> obj = new List<InterventiDipendenti>();
                // Unlike in SincronizzaUpdDipendenti, a null list here reaches Count, throws and
                // yields false.
                obj = leggidip.GetListByIdLavoroOffline(id);
                if (obj.Count > 0)
                {
                    foreach (InterventiDipendenti i in obj)
                    {
                        CodLAVDipendentiDAL gdal = new CodLAVDipendentiDAL();
                        gdal.IDCostiDipendenti = Parser.ParseInt32(i.IDCostiDipendenti, 0);
                        gdal.IDRegistro = Parser.ParseInt32(i.IDRegistro, 0);
                        gdal.IDDipendente = Parser.ParseInt32(i.IDDipendente, 0);
                        gdal.IDCantiere = Parser.ParseInt32(i.IDCantiere, 0);
                        // Giorno is parsed directly without CorreggiFormatoData, and
                        // ImportoCostoGiorno is taken from the local value rather than recomputed.
                        gdal.Giorno = AlveRen.GarveDor.Domain.Helpers.ParseHelper.ParseNullableDateOrDefault(i.Giorno, null);
                        gdal.oreLavorative = i.oreLavorative;
                        gdal.ImportoCostoOra = Parser.ParseDouble(i.ImportoCostoOra, 0.0);
                        gdal.ImportoCostoGiorno = Parser.ParseDouble(i.ImportoCostoGiorno, 0.0);
                        gdal.orestraordinario = i.orestraordinario;
                        gdal.costoOraStraordinario = Parser.ParseDouble(i.costoOraStraordinario, 0.0);
                        gdal.PAGHE = Parser.ParseDouble(i.PAGHE, 0.0);
                        gdal.daOra = i.daOra;
                        gdal.aOra = i.aOra;

                        gdal.DescrizioneCosto = i.DescrizioneCosto;
                        gdal.IdLavoro = Parser.ParseInt32(i.IdLavoro, 0);
                        gdal.Tecnico = i.Tecnico;
                        gdal.oreLavorative2 = i.oreLavorative2;
                        gdal.daOra2 = i.daOra2;
                        gdal.TotoreLavorative = i.TotoreLavorative;
                        gdal.aOra2 = i.aOra2;
                        gdal.IdGiornata = Parser.ParseInt32(i.IdGiornata, 0);

                        // Rows that already have a server id are skipped. After an insert,
                        // db.UpdateDettIntIdDip links local row i.Id to the new IDCostiDipendenti.
                        if (gdal.IDCostiDipendenti == 0)
                        {
                            gdal.InsCodLAVDipendenti(ref gdal);
                            db.UpdateDettIntIdDip(i.Id, gdal.IDCostiDipendenti);
                        }
                    }
                }
                return true;
            }
            catch (Exception exc)
            {
                return false;
            }
        }

        /// <summary>
        /// Sends CheckLavorazione for every local checklist row of IdGiornata; only IdCheckList and
        /// CheckLavorazione are copied.
        /// </summary>
        public bool SincronizzaUpdLavorazioni(int IdGiornata, int id)
        {
            try
            {
                LeggiGiornateCantiereLavorazione leggiLav = new LeggiGiornateCantiereLavorazione();
                List<GiornateCantiereLavorazione> obj = leggiLav.GetListByIdGiornata(IdGiornata);
                if (obj == null)
                {
                    obj = new List<GiornateCantiereLavorazione>();
                }
                if (obj.Count > 0)
                {
                    foreach (GiornateCantiereLavorazione i in obj)
                    {
                        GiornataLavorazioneDAL gdal = new GiornataLavorazioneDAL();
                        gdal.IdCheckList = Parser.ParseInt32(i.IdCheckList, 0);
                        gdal.CheckLavorazione = Parser.ParseInt32(i.CheckLavorazione, 0);
                        // The result of each update is not checked: the method returns true once
                        // the loop finishes without an exception, whatever each update returned.
                        gdal.UpdGiornataLavorazione(ref gdal);
                    }
                }
                return true;
            }
            catch (Exception exc)
            {
                return false;
            }
        }
    }
}
