/*
 * Moves data between the remote server and the app's local database, in both directions. Download
 * methods build SQL text and read rows through ua.leggiRigheServer as JSON objects. They map each
 * row onto a Domain object and insert it through db, either after wiping the local table or after
 * checking that the key is not stored yet. Upload methods read locally changed rows, send an
 * UPDATE or INSERT through ua.operazioneSuServer, and delete or unflag the local row only when
 * that call returns true. Most methods first load local user 1 and go on only when a permission
 * string equals "False", ScadAttivazione is above zero, or the connectivity probe answers. The
 * fields db, ua, sql and lstSource are shared by the methods, so calls on one instance must not
 * overlap.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.Media;
using Android.Net;
using Android.Net.Wifi;
using Android.OS;
using Android.Preferences;
using Android.Telephony;
using Android.Text;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AlveRen.Domain.SeedWork;
using AlveRen.GarveDor.Services.Api;
using AlveRen.GarveDor.Services.Validators;
using LanguageExt;

namespace App.Garvedor.mysql
{
    /// <summary>
    /// Stateful helper: one instance holds a local database handle, a server helper and the text of
    /// the last SQL statement, and every sync method reads or overwrites these fields.
    /// </summary>
    public class UtilitySincronizza
    {

        /// <summary>
        /// Local database handle used for every read, insert and delete on the device;
        /// AttivazioneUtente swaps it for a fresh instance before writing permissions.
        /// </summary>
        mysql.Resources.DataHelper.Database db = new mysql.Resources.DataHelper.Database();
        /// <summary>
        /// Holds the rows returned by db.SelectUtente(1); callers read element [0], so an empty
        /// local user table makes them throw ArgumentOutOfRangeException before any sync starts.
        /// </summary>
        List<Domain.Utente> lstSource = new List<Domain.Utente>();
        /// <summary>
        /// Shared SQL text: each method assigns its own statement here before handing it to ua, so
        /// its content after a call is whatever that method built last, and concurrent calls on one
        /// instance would overwrite each other's statements.
        /// </summary>
        string sql;
        /// <summary>
        /// Server-side helper that runs queries (leggiRigheServer, leggiRigaServer), executes
        /// statements (operazioneSuServer) and exposes pubId, which SincronizzaInterventi and
        /// SincronizzaIntervento read and reset.
        /// </summary>
        UtilityArchivi ua = new UtilityArchivi();


        //GESTIONE SINCRONIZZAZIONE TUTTA APP
        public bool SincronizzaTutto(bool check)
        {
            // The incoming check is overwritten by the first step, so its value is ignored.
            // SincronizzaTbIva runs first because it refreshes tbivamobile, which
            // SincronizzaInterventi reads right after to get its VAT rates.
            try
                {
                  
                    // A part given a value returns it when it has nothing to send, so each starts
                    // from true; any part that fails makes the whole sync fail.
                    check = SincronizzaTbIva(true);
                    // The compound &= on bool does not short-circuit, so every later step still
                    // runs after an earlier one returned false; only an exception stops the
                    // sequence.
                    check &= SincronizzaInterventi(true);
                    // SincronizzaRicambi takes no flag and returns false when local user 1 has no
                    // technician name, which alone makes the combined result false.
                    check &= SincronizzaRicambi();
                    check &= SincronizzaVociPredefiniteScontrino();
                    // Pushes locally recorded combustion and cooling reports; it does nothing
                    // unless ScadAttivazione is positive and the Assistenze flag is "False".
                    check &= SincronizzaFumi(true);
                    // Sends pending contact edits of local clients to the server before agenda and
                    // notices are refreshed.
                    check &= sincronizzaRecapiti(true);
                    check &= SincronizzaAgenda(true);
                    check &= SincronizzaAvvisi(true);

                }
                catch (Exception)
                {

                    // An exception from any step lands here and skips the remaining steps, so
                    // tables handled later in the list keep their previous local content.
                    check = false;
                }
            // True only when every step ran and each one reported success.
            return check;
        }
        /// <summary>
        /// Clears the local tables one by one and returns true only if no delete threw; the
        /// incoming check is ignored. Tables not named here, such as appointments, SMS lists and
        /// predefined receipt items, are left untouched. If one delete throws, the tables before it
        /// are already empty and those after it keep their rows.
        /// </summary>
        public bool SvuotaTutto(bool check)
        {
            try
            {
                db.DeleteApparecchi();
                db.DeleteAgenda();
                db.DeleteInterventi();
                db.DeleteAvvisi();
                db.Deletedeposito();
                db.DeleteDettagliInterventi();
                db.Deletertc();
                db.DeleteClienti();
                db.DeleteStoricoAssistenza();
                // Removing the local user row means later calls that read SelectUtente(1)[0] will
                // throw until a user row is written again.
                db.DeleteUtente();
                db.DeleteFirme();
                db.Deletetbiva();
                db.Deletetbivamobile();
                // Reached only when all thirteen delete calls above returned without an exception;
                // their own return values are not inspected.
                check = true;


            }
            catch (Exception)
            {

                // The first failing delete ends the sequence here, and the method reports false.
                check = false;
            }
            return check;
        }
        //Controllo su rete internet se presente
        public bool isInternetAvailable()
        {
            // Probes connectivity by issuing a request to the configured check URL. Any exception
            // counts as offline: a timeout, a DNS failure, or an HTTP error status, which
            // HttpWebRequest reports as a WebException.
            try
            {
                HttpWebRequest iNetRequest = (HttpWebRequest)WebRequest.Create(AppSettings.Settings.InternetCheckUrl);
                // Timeout is in milliseconds, so the probe gives up after one second; a slow but
                // working link can therefore be reported as unavailable.
                iNetRequest.Timeout = 1000;
                // GetResponse blocks the calling thread for up to the timeout, so calling this
                // from the UI thread stalls the interface for that long.
                WebResponse iNetResponse = iNetRequest.GetResponse();
                // Closing the response frees the underlying connection; without it, repeated
                // probes could exhaust the connection pool.
                iNetResponse.Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }



        //**************************************************************************************************************
        //gestione sincronizzazioni
        //**************************************************************************************************************
        //sincronizza i lavori rifiutati ma ancora nello storico della app
        void SincronizzaLavori(string id)
        {
            // Reloads the shared lstSource field with local user 1, whose technician name and
            // Agenda flag drive the query below.
            lstSource = db.SelectUtente(1);
            // The technician name is escaped because it is placed inside single-quoted SQL
            // literals in the WHERE clause.
            string tecnico = EscapeSql(lstSource[0].Tecnico.ToString());
            // Permission flags are stored as text and compared with "False" exactly, so "false" in
            // lowercase or "true" both count as not enabled and skip the sync.
            string agenda = lstSource[0].Agenda.ToString();
            if (agenda == "False")
            {

                // Selects this technician's jobs for agenda id with IdMobile 0 and
                // InterventoSospeso equal to 1, 3, 4, 5, 9 or 12. In SQL, AND binds tighter than
                // OR, so each OR branch repeats the technician, agenda and IdMobile conditions.
                // The id is concatenated without quotes, so it must be numeric text.
                sql = "SELECT        codlav.IdLavoro, codlav.idcliente, codlav.idmacchina, codlav.numero, date_format(codlav.data, '%d/%m/%Y') AS Data, codlav.deslav, codlav.Pagato, codlav.desaltro, codlav.IDAGENDA, DATE_FORMAT(codlav.OraData, '%H:%i') " +
                  " AS Ora, codlav.DataI2 AS DataIntervento, DATE_FORMAT(codlav.oreI1, '%H:%i') AS DaOra, DATE_FORMAT(codlav.oreI2, '%H:%i') AS AOra, clienti.Rag_soc AS Cliente, " +
                  "T_Comuni_1.Descrizione AS ComuneCliente, \r\n                         T_Comuni_1.cap1 AS CapCliente, T_Comuni_1.prov AS ProvCliente, concat_ws('', clienti.INDIRIZZO, ' ', clienti.numero) AS IndirizzoCliente, clienti.cellulare, clienti.telefono, concat_ws('', macchine.IndUbicazione, ' ', " +
                  "macchine.numero) AS IndirizzoApparecchio, concat_ws('', t_comuni.cap1, ' ', t_comuni.Descrizione, ' (', t_comuni.prov, ')') AS comuneApparecchio, macchine.CodiceCliente, macchine.Targa, macchine.scala, macchine.Piano, " +
                  "macchine.INTERNO, macchine.LocaleInstallazione, codlav.Tecnico, codlav.AnomaliaRiscontrata, codlav.InterventoSospeso" +
                  ",   concat_ws('',  Marche.Descrizione , ' ', Macchine.Modello , ' ' , if(macchine.tipomanutenzione = '1', Macchine.MATRICOLA, macchine.rfis_scali)) as Apparecchio,  if(Macchine.TipoManutenzione = '1', 'TERMICO', if(macchine.tipomanutenzione = '2', 'IMPIANTO', if(macchine.tipomanutenzione = '3', 'CLIMA', ' '))) as Tipo " +
                  ",   if(responsabileRagSoc>'0', responsabileragsoc, concat_ws('',responsabilecognome , '  ' , responsabilenome)) as Responsabile  \r\n" +
                  "FROM            t_comuni T_Comuni_1 RIGHT OUTER JOIN\r\n" +
                  "                         marche RIGHT OUTER JOIN\r\n" +
                  "                         clienti RIGHT OUTER JOIN\r\n" +
                  "                         macchine LEFT OUTER JOIN\r\n" +
                  "                         t_comuni ON macchine.idComune = t_comuni.IdComune RIGHT OUTER JOIN\r\n" +
                  "                         codlav ON macchine.IdMacchine = codlav.idmacchina ON clienti.IdCliente = codlav.idcliente ON marche.IdMarca = macchine.IdMarca ON T_Comuni_1.IdComune = clienti.IdComune" +
                  "    WHERE(codlav.InterventoSospeso = 1) AND (codlav.Tecnico ='" + tecnico + "') AND codlav.IDAGENDA=" + id + " AND (codlav.IdMobile =0) OR " +
                  " codlav.InterventoSospeso = 3 AND (codlav.Tecnico ='" + tecnico + "') AND codlav.IDAGENDA=" + id + " AND (codlav.IdMobile =0) AND" +
                  "(codlav.IdMobile =0) OR               (codlav.InterventoSospeso = 4)  AND (codlav.Tecnico ='" + tecnico + "') AND codlav.IDAGENDA=" + id + " AND (codlav.IdMobile =0) OR               (codlav.InterventoSospeso = 5)  AND (codlav.Tecnico ='" + tecnico + "') AND codlav.IDAGENDA=" + id + " AND (codlav.IdMobile =0) OR               (codlav.InterventoSospeso = 9) AND (codlav.Tecnico ='" + tecnico + "') AND codlav.IDAGENDA=" + id + " AND (codlav.IdMobile =0) OR               (codlav.InterventoSospeso = 12) AND (codlav.Tecnico ='" + tecnico + "') AND codlav.IDAGENDA=" + id + " AND (codlav.IdMobile =0)";


                // This local list hides the lstSource field for the rest of the block, so the
                // field still holds the user rows afterwards.
                List<Domain.Interventi> lstSource = new List<Domain.Interventi>();

                // Each returned row arrives as a Newtonsoft JObject keyed by the column aliases of
                // the query.
                ArrayList arrlist = ua.leggiRigheServer(sql);

                // A single Interventi object is reused for every row; only IdLavoro is reassigned
                // before each insert.
                Domain.Interventi res = new Domain.Interventi();


                foreach (Newtonsoft.Json.Linq.JObject item in arrlist)
                {
                               // Looks the job up locally by IdLavoro so that jobs already stored
                               // on the device are not inserted again.
                               lstSource = db.SelectInterventoLavoro(item["IdLavoro"].ToString());
                               if (lstSource.Count == 0)
                               {
                                   if (item["InterventoSospeso"] != null || item["InterventoSospeso"].ToString() == "1" || item["InterventoSospeso"].ToString() == "3" || item["InterventoSospeso"].ToString() == "4" || item["InterventoSospeso"].ToString() == "5" || item["InterventoSospeso"].ToString() == "9" || item["InterventoSospeso"].ToString() == "12")
                                   {
                                       // Only the job id is copied from the server row; the other
                                       // selected columns are not mapped here.
                                       res.IdLavoro = item["IdLavoro"].ToString();
                                       db.InsertAppInterventi(res);
                                   }
                               }
         
                }
            }
        }
        //sincronizza gli apparecchi 
        //sincronizza apparecchi
    public bool  SincronizzaAssistenze(bool check)
        {
            // Local list that hides the lstSource field; it receives the rows of local user 1.
            List<Domain.Utente> lstSource = new List<Domain.Utente>();

            lstSource = db.SelectUtente(1);

            string dominio = lstSource[0].Dominio.ToString();
            string utente = lstSource[0].User.ToString();
            string password = lstSource[0].Password.ToString();
            // ScadAttivazione acts as a gate: zero or a negative value skips the whole download
            // and returns the argument unchanged.
            int scadenza = lstSource[0].ScadAttivazione;

            if (scadenza > 0)
            {

                // The download runs only when the one-second connectivity probe succeeds; offline
                // calls return without touching the local table.
                bool isInternetAvailable = this.isInternetAvailable();

                if (isInternetAvailable)
                {
                    // Only the exact string "False" enables the download, matching how the
                    // permission flags are stored by AttivazioneUtente.
                    string assistenze = lstSource[0].Assistenze.ToString();

                    if (assistenze == "False")
                    {
                        // The local appliance table is emptied before the download with no
                        // try/catch around it. A failing query or row therefore leaves the device
                        // without appliances, and the exception reaches the caller.
                        db.DeleteApparecchi();
                        // Reads every machine, with brand, town and owner. matricola is MATRICOLA
                        // when tipomanutenzione is '1' and rfis_scali otherwise. Tipo maps '1' to
                        // TERMICO, '2' to IMPIANTO and anything else to CLIMA. The responsible
                        // party falls back to surname plus name when the company name is NULL. The
                        // outer join to clienti is filtered by Tipo <> 2, and a NULL Tipo never
                        // satisfies <>, so machines without a client are dropped. Dates come back
                        // unformatted, unlike the single-machine queries below.
                        string sql4 = @"SELECT        macchine.IdMacchine, Macchine.IdCliente, Macchine.scadenzamanutenzione as scadman , macchine.contributo2data As scadenzaBollino,Macchine.scadenzaanalisi as scadan,  
Marche.Descrizione As marca, T_Comuni.Descrizione As comune, T_Comuni.prov, T_Comuni.cap1 As cap, clienti.rag_soc As cliente, clienti.telefono, 
clienti.cellulare, Macchine.IndUbicazione, Macchine.numero, Macchine.scala, Macchine.Piano, Macchine.INTERNO, Macchine.LocaleInstallazione,   
   Macchine.CodiceCliente, Macchine.Targa,               
      Macchine.ResponsabileTelefono,  Macchine.Modello, if(macchine.tipomanutenzione = '1', Macchine.MATRICOLA, macchine.rfis_scali) as matricola,
  if(Macchine.TipoManutenzione = '1', 'TERMICO', if(macchine.tipomanutenzione = '2', 'IMPIANTO', 'CLIMA')) as Tipo , 
if(Not (macchine.responsabileragsoc)Is Null, macchine.responsabileragsoc, concat_ws('',Macchine.ResponsabileCognome , ' ' , Macchine.ResponsabileNome)) AS responsabile
FROM            macchine LEFT OUTER JOIN
                         marche ON macchine.IdMarca = marche.IdMarca LEFT OUTER JOIN
                         t_comuni ON macchine.idComune = t_comuni.IdComune LEFT OUTER JOIN
                         clienti ON macchine.IdCliente = clienti.IdCliente
WHERE        (clienti.Tipo  <> 2 )
ORDER BY macchine.scadenzamanutenzione";
                        // Runs the query on the server and returns one JObject per machine, in
                        // ascending maintenance-deadline order.
                        ArrayList arrlist = ua.leggiRigheServer(sql4);

                        foreach (Newtonsoft.Json.Linq.JObject item in arrlist)
                        {
                            

                            // A new object per row, so no value carries over from the previous
                            // machine.
                            Domain.Apparecchi res = new Domain.Apparecchi();
                            // int.Parse throws when the id is missing, JSON null or not numeric,
                            // and the exception ends the download with the table already cleared.
                            res.Id = int.Parse(item["IdMacchine"].ToString());
                            res.IdCliente = int.Parse(item["IdCliente"].ToString());
                            res.scadenzamanutenzione = item["scadman"].ToString();
                            res.scadenzaanalisi = item["scadan"].ToString();
                            res.scadenzaBollino = item["scadenzaBollino"].ToString();
                            res.Tipo = item["Tipo"].ToString();


                            // Builds the display name from three columns separated by spaces; for
                            // example, marca "X", Modello "Y" and matricola "7" give "X Y 7". A
                            // JSON null in any of them becomes an empty string, leaving a double
                            // space.
                            res.apparecchio = item["marca"].ToString() + " " + item["Modello"].ToString() + " " + item["matricola"].ToString();
                            res.comune = item["comune"].ToString();
                            res.prov = item["prov"].ToString();
                            res.cap = item["cap"].ToString();
                            // Street and house number are joined with a space; for example, "Via
                            // Roma" and "10" give "Via Roma 10".
                            res.IndUbicazione = item["IndUbicazione"].ToString() + " " + item["numero"].ToString();
                            res.scala = item["scala"].ToString();
                            res.Piano = item["Piano"].ToString();
                            res.INTERNO = item["INTERNO"].ToString();
                            res.LocaleInstallazione = item["LocaleInstallazione"].ToString();
                            res.Responsabile = item["responsabile"].ToString();
                            res.Cliente = item["cliente"].ToString();

                            res.ResponsabileTelefono = item["ResponsabileTelefono"].ToString();

                            // The server's CodiceCliente column is stored as the plant code and
                            // Targa as the plant plate.
                            res.CodiceImpianto = item["CodiceCliente"].ToString();
                            res.TargaImpianto = item["Targa"].ToString();

                            db.InsertApparecchio(res);
                        }

                    }
                }

            }
            // check is never assigned in this method, so the caller gets back exactly the value it
            // passed in, whether or not anything was downloaded.
            return check;
        }
        /// <summary>
        /// Downloads one machine by server id and inserts it locally only if no local row with that
        /// id exists, so an existing local copy is never refreshed. No connectivity or permission
        /// check is made here.
        /// </summary>
        public void SincronizzaApparecchio(string id)
        {
            // Same columns as the full appliance download, but the two deadlines are formatted as
            // dd/mm/yyyy and there is no client-type filter. The id is concatenated unquoted, so
            // it must be numeric.
            string sql = "Select        Macchine.IdMacchine, date_format(Macchine.scadenzamanutenzione, '%d/%m/%Y')  as scadman , macchine.contributo2data As scadenzaBollino, date_format(Macchine.scadenzaanalisi, '%d/%m/%Y')  as scadan, Macchine.IdCliente, Marche.Descrizione As marca, T_Comuni.Descrizione As comune, T_Comuni.prov, T_Comuni.cap1 As cap, clienti.rag_soc As cliente, clienti.telefono, clienti.cellulare, Macchine.IndUbicazione, Macchine.numero, Macchine.scala, Macchine.Piano, Macchine.INTERNO, Macchine.LocaleInstallazione,   Macchine.CodiceCliente, Macchine.Targa,                            Macchine.ResponsabileTelefono,  Macchine.Modello, if(macchine.tipomanutenzione = '1', Macchine.MATRICOLA, macchine.rfis_scali) as matricola,  if(Macchine.TipoManutenzione = '1', 'TERMICO', if(macchine.tipomanutenzione = '2', 'IMPIANTO', 'CLIMA')) as Tipo, if(Not (macchine.responsabileragsoc)Is Null, macchine.responsabileragsoc, concat_ws('',Macchine.ResponsabileCognome , ' ' , Macchine.ResponsabileNome)) AS responsabile FROM(((Macchine LEFT OUTER JOIN" +
                  "                 Marche ON Macchine.IdMarca = Marche.IdMarca) LEFT OUTER JOIN" +
                  "               T_Comuni ON Macchine.idComune = T_Comuni.IdComune) LEFT OUTER JOIN" +
                  "            Clienti On Macchine.IdCliente = Clienti.IdCliente)  where Macchine.IdMacchine=" + id.ToString();


            ArrayList arrlist = ua.leggiRigheServer(sql);

            foreach (Newtonsoft.Json.Linq.JObject item in arrlist)
            {
                   // SelectApparecchio by the id returned from the server decides whether the
                   // machine is already present.
                   List<Domain.Apparecchi> lstSource = new List<Domain.Apparecchi>();
                    lstSource = db.SelectApparecchio(int.Parse(item["IdMacchine"].ToString()));
                    if (lstSource.Count == 0)
                    {

                        Domain.Apparecchi res = new Domain.Apparecchi();
                        res.Id = int.Parse(item["IdMacchine"].ToString());
                        res.IdCliente = int.Parse(item["IdCliente"].ToString());
                        // scadman and scadan already arrive formatted by date_format;
                        // scadenzaBollino is passed through unformatted.
                        res.scadenzamanutenzione = item["scadman"].ToString();
                    res.scadenzaanalisi = item["scadan"].ToString();
                     res.scadenzaBollino = item["scadenzaBollino"].ToString();

                    res.Tipo = item["Tipo"].ToString();

                    res.apparecchio = item["marca"].ToString() + " " + item["Modello"].ToString() + " " + item["matricola"].ToString();
                        res.comune = item["comune"].ToString();
                        res.prov = item["prov"].ToString();
                        res.cap = item["cap"].ToString();
                        res.IndUbicazione = item["IndUbicazione"].ToString() + " " + item["numero"].ToString();
                        res.scala = item["scala"].ToString();
                        res.Piano = item["Piano"].ToString();
                        res.INTERNO = item["INTERNO"].ToString();
                        res.LocaleInstallazione = item["LocaleInstallazione"].ToString();
                        res.Responsabile = item["responsabile"].ToString();
                        res.Cliente = item["cliente"].ToString();

                        res.ResponsabileTelefono = item["ResponsabileTelefono"].ToString();

                        res.CodiceImpianto = item["CodiceCliente"].ToString();
                        res.TargaImpianto = item["Targa"].ToString();

                        // A row is inserted only when the existence check above found nothing.
                        db.InsertApparecchio(res);
                    }
               
            }

        }
        /// <summary>
        /// Downloads the machines whose ids are listed, typically those referenced by appointments,
        /// and inserts each one not already stored locally.
        /// </summary>
        public void SincronizzaApparecchioDaAppuntamento(List<string> lista)
        {

            // Builds the filter, for example ["5","8"] giving " where Macchine.IdMacchine = 5 or
            // Macchine.IdMacchine = 8". With an empty list the filter stays empty and the query
            // returns every machine on the server.
            string where = "";
            if (lista.Count > 0)
            {
                // i only marks whether the first id has been written, so that the first term gets
                // "where" and the following terms get "or".
                int i = 0;
                foreach (string id in lista)
                {
                    if (i == 0)
                    {
                        where = where + " where Macchine.IdMacchine = " + id;
                        i = i + 1;
                    }
                    else
                    {
                        where = where + " or Macchine.IdMacchine = " + id;
                    }
                }
            }

            // Same column list as SincronizzaApparecchio; the built filter replaces the single-id
            // condition. The ids are concatenated unquoted, so each must be numeric.
            string sql = "Select        Macchine.IdMacchine, date_format(Macchine.scadenzamanutenzione, '%d/%m/%Y')  as scadman , macchine.contributo2data As scadenzaBollino, date_format(Macchine.scadenzaanalisi, '%d/%m/%Y')  as scadan,  Marche.Descrizione As marca,Macchine.IdCliente, T_Comuni.Descrizione As comune, T_Comuni.prov, T_Comuni.cap1 As cap, clienti.rag_soc As cliente, clienti.telefono, clienti.cellulare, Macchine.IndUbicazione, Macchine.numero, Macchine.scala, Macchine.Piano, Macchine.INTERNO, Macchine.LocaleInstallazione,     Macchine.CodiceCliente, Macchine.Targa,                       Macchine.ResponsabileTelefono,  Macchine.Modello, if(macchine.tipomanutenzione = '1', Macchine.MATRICOLA, macchine.rfis_scali) as matricola,  if(Macchine.TipoManutenzione = '1', 'TERMICO', if(macchine.tipomanutenzione = '2', 'IMPIANTO', 'CLIMA')) as Tipo, if(Not (macchine.responsabileragsoc)Is Null, macchine.responsabileragsoc, concat_ws('',Macchine.ResponsabileCognome , ' ' , Macchine.ResponsabileNome)) AS responsabile FROM(((Macchine LEFT OUTER JOIN" +
                      "                 Marche ON Macchine.IdMarca = Marche.IdMarca) LEFT OUTER JOIN" +
                      "               T_Comuni ON Macchine.idComune = T_Comuni.IdComune) LEFT OUTER JOIN" +
                      "            Clienti On Macchine.IdCliente = Clienti.IdCliente)  " + where;
            ArrayList arrlist = ua.leggiRigheServer(sql);

            foreach (Newtonsoft.Json.Linq.JObject item in arrlist)
            {
                   // Duplicated ids in the input list produce one server row only, and the local
                   // existence check also stops a second insert.
                   List<Domain.Apparecchi> lstSource = new List<Domain.Apparecchi>();
                    lstSource = db.SelectApparecchio(int.Parse(item["IdMacchine"].ToString()));
                    if (lstSource.Count == 0)
                    {

                        Domain.Apparecchi res = new Domain.Apparecchi();
                        res.Id = int.Parse(item["IdMacchine"].ToString());
                        res.IdCliente = int.Parse(item["IdCliente"].ToString());
                        res.scadenzamanutenzione = item["scadman"].ToString();
                    res.scadenzaanalisi = item["scadan"].ToString();
                    res.scadenzaBollino = item["scadenzaBollino"].ToString();
                    res.Tipo = item["Tipo"].ToString();
                        res.apparecchio = item["marca"].ToString() + " " + item["Modello"].ToString() + " " + item["matricola"].ToString();
                        res.comune = item["comune"].ToString();
                        res.prov = item["prov"].ToString();
                        res.cap = item["cap"].ToString();
                        res.IndUbicazione = item["IndUbicazione"].ToString() + " " + item["numero"].ToString();
                        res.scala = item["scala"].ToString();
                        res.Piano = item["Piano"].ToString();
                        res.INTERNO = item["INTERNO"].ToString();
                        res.LocaleInstallazione = item["LocaleInstallazione"].ToString();
                        res.Responsabile = item["responsabile"].ToString();
                        res.Cliente = item["cliente"].ToString();

                        res.ResponsabileTelefono = item["ResponsabileTelefono"].ToString();

                        res.CodiceImpianto = item["CodiceCliente"].ToString();
                        res.TargaImpianto = item["Targa"].ToString();

                        db.InsertApparecchio(res);
                    }
               
            }
        }
        //sincronizza storico intervento con dati svolti
        public void SincronizzaStoricoInterventi(string idmacchina)
        {

            // Reads the jobs recorded for one machine, newest first by date, with Data as
            // dd/mm/yyyy and the times as HH:mm. idmacchina is concatenated unquoted, so it must
            // be numeric.
            sql = "SELECT     top 4   IdLavoro, IDcliente, IDMACCHINA, numero, date_format(data,  '%d/%m/%Y') AS Data, deslav, Pagato, desaltro, IDAGENDA, date_format(OraData,  '%H:%i') AS Ora, date_format(oreI1,  '%H:%i') AS DaOra, date_format(oreI2,  '%H:%i') AS AOra, Tecnico,                          AnomaliaRiscontrata, InterventoSospeso, NrRicevuta, DataRicevuta, ImportoRicevuta, Acconto FROM            CodLav WHERE CODLAV.IDMACCHINA =" + idmacchina.ToString() + " order by data desc";

            List<Domain.StoricoAssistenza> lstSource = new List<Domain.StoricoAssistenza>();

            ArrayList arrlist = ua.leggiRigheServer(sql);

            // One StoricoAssistenza object is reused for every row and handed to each insert. A
            // property is only overwritten when its key exists in the row, so a key absent from a
            // row keeps the previous row's value.
            Domain.StoricoAssistenza res = new Domain.StoricoAssistenza();


            foreach (Newtonsoft.Json.Linq.JObject item in arrlist)
            {

                   
                    // This local lookup sits outside the try, so an exception here ends the whole
                    // method, while failures inside the try only skip the current row.
                    lstSource = db.SelectStoricoAssistenza(item["IdLavoro"].ToString());
                try
                {
                    if (lstSource.Count == 0)
                    {

                        res.IdLavoro = item["IdLavoro"].ToString();
                        // The != null checks only guard keys absent from the JObject; a JSON null
                        // is a JValue object, passes the check and becomes an empty string through
                        // ToString.
                        if (item["Data"] != null) { res.Data = item["Data"].ToString(); }
                        if (item["IDMACCHINA"] != null) { res.IdMacchina = item["IDMACCHINA"].ToString(); }
                        if (item["IDcliente"] != null) { res.IdCliente = item["IDcliente"].ToString(); }
                        
                        if (item["numero"] != null) { res.numero = item["numero"].ToString(); }
                        // Free-text description fields go through ua.rimuoviHTML before being
                        // stored; deslav becomes DescrizioneIntervento and desaltro becomes
                        // AnomaliaRiscontrata.
                        if (item["deslav"] != null) { res.DescrizioneIntervento = ua.rimuoviHTML(item["deslav"].ToString()); }
                        if (item["desaltro"] != null) { res.AnomaliaRiscontrata = ua.rimuoviHTML(item["desaltro"].ToString()); }
                        if (item["Ora"] != null) { res.oradata = item["Ora"].ToString(); }


                        if (item["NrRicevuta"] != null) { res.NrRicevuta = item["NrRicevuta"].ToString(); }
                        if (item["DataRicevuta"] != null) { res.DataRicevuta = item["DataRicevuta"].ToString(); }
                        if (item["Acconto"] != null) { res.ImportoAcconto = item["Acconto"].ToString(); }
                        if (item["ImportoRicevuta"] != null) { res.ImportoRicevuta = item["ImportoRicevuta"].ToString(); }
                        if (item["Tecnico"] != null) { res.Tecnico = item["Tecnico"].ToString(); }

                        // Pagato is read without a guard; a missing key throws
                        // NullReferenceException, which the catch below absorbs, so that job is
                        // skipped.
                        res.pagato = item["Pagato"].ToString();


                        // The server column AnomaliaRiscontrata is stored as MotivoChiamata, not
                        // as the local AnomaliaRiscontrata field, which comes from desaltro above.
                        if (item["AnomaliaRiscontrata"] != null) { res.MotivoChiamata = ua.rimuoviHTML(item["AnomaliaRiscontrata"].ToString()); }

                        if (item["InterventoSospeso"] != null) { res.InterventoSospeso = item["InterventoSospeso"].ToString(); }


                        // Inserted only when no local history row with this IdLavoro exists, so
                        // history already on the device is never overwritten.
                        db.InsertStoricoAssistenza(res);
                    }
                }
                catch (Exception)
                {

                    
                }

            }
        }
        //sincronizza storico intervento con dati svolti
        public void SincronizzaStoricoInterventiDaAppuntamento(List<string> lista)
        {
            // Builds " WHERE CODLAV.IDMACCHINA = a or CODLAV.IDMACCHINA = b" from the list. An
            // empty list leaves the filter empty and the query returns every job in CodLav.
            string where = "";
            if (lista.Count > 0)
            {
                int i = 0;
                foreach (string id in lista)
                {
                    if (i == 0)
                    {
                        where = where + " WHERE CODLAV.IDMACCHINA = " + id;
                        // The counter only switches from the WHERE keyword to "or" after the first
                        // id.
                        i = i + 1;
                    }
                    else
                    {
                        where += " or CODLAV.IDMACCHINA = " + id;
                    }
                }
            }

            // Unlike the single-machine query this one has no row limit, so it returns the full
            // history of every listed machine.
            sql = "SELECT     IdLavoro, IDcliente, IDMACCHINA, numero, date_format(data, '%d/%m/%Y') AS Data, deslav, Pagato, desaltro, IDAGENDA, date_format(OraData, '%H:%i') AS Ora, date_format(oreI1, '%H:%i') AS DaOra, date_format(oreI2, '%H:%i') AS AOra, Tecnico,                          AnomaliaRiscontrata, InterventoSospeso, NrRicevuta, DataRicevuta, ImportoRicevuta, Acconto FROM            CodLav "+ where + " order by data desc";

            List<Domain.StoricoAssistenza> lstSource = new List<Domain.StoricoAssistenza>();

            ArrayList arrlist = ua.leggiRigheServer(sql);

            // Reused across rows in the same way as in SincronizzaStoricoInterventi, so keys
            // absent from a row keep the earlier values.
            Domain.StoricoAssistenza res = new Domain.StoricoAssistenza();


            foreach (Newtonsoft.Json.Linq.JObject item in arrlist)
            {

                   // Lookup by job id before the try; an exception here ends the method instead of
                   // skipping just this row.
                   lstSource = db.SelectStoricoAssistenza(item["IdLavoro"].ToString());
                    try
                    {
                        if (lstSource.Count == 0)
                        {

                            res.IdLavoro = item["IdLavoro"].ToString();
                            if (item["Data"] != null) { res.Data = item["Data"].ToString(); }
                            if (item["IDMACCHINA"] != null) { res.IdMacchina = item["IDMACCHINA"].ToString(); }
                            if (item["IDcliente"] != null) { res.IdCliente = item["IDcliente"].ToString(); }
                            if (item["numero"] != null) { res.numero = item["numero"].ToString(); }
                            if (item["deslav"] != null) { res.DescrizioneIntervento = ua.rimuoviHTML(item["deslav"].ToString()); }
                            if (item["desaltro"] != null) { res.AnomaliaRiscontrata = ua.rimuoviHTML(item["desaltro"].ToString()); }
                            if (item["Ora"] != null) { res.oradata = item["Ora"].ToString(); }
                            if (item["NrRicevuta"] != null) { res.NrRicevuta = item["NrRicevuta"].ToString(); }
                            if (item["DataRicevuta"] != null) { res.DataRicevuta = item["DataRicevuta"].ToString(); }
                            if (item["Acconto"] != null) { res.ImportoAcconto = item["Acconto"].ToString(); }
                            if (item["ImportoRicevuta"] != null) { res.ImportoRicevuta = item["ImportoRicevuta"].ToString(); }
                            if (item["Tecnico"] != null) { res.Tecnico = item["Tecnico"].ToString(); }

                            // Unguarded like the single-machine version: a missing Pagato key
                            // throws inside the try, and that job is skipped.
                            res.pagato = item["Pagato"].ToString();


                            if (item["AnomaliaRiscontrata"] != null) { res.MotivoChiamata = ua.rimuoviHTML(item["AnomaliaRiscontrata"].ToString()); }

                            if (item["InterventoSospeso"] != null) { res.InterventoSospeso = item["InterventoSospeso"].ToString(); }


                            // Only jobs not already stored locally are inserted; the catch
                            // silently drops any row that fails to map or insert.
                            db.InsertStoricoAssistenza(res);
                        }
                    }
                    catch (Exception)
                    {


                    }

                

            }
        }
        //sincronizzo cliente
        public void SincronizzaCliente(string id)
        {
            // Fetches one client by id with town, postcode, province and zone resolved through
            // outer joins. The email value comes from the Clienti.fax column. concat_ws skips NULL
            // arguments, so INDIRIZZO "Via Roma" with numero "10" gives "Via Roma, 10", and with
            // numero NULL it gives "Via Roma, ".
            string sql = "SELECT  Clienti.IdCliente, Clienti.rag_soc, T_comuni.Descrizione  AS Comune,  T_comuni.cap1  AS Cap,    T_comuni.Prov  AS Provincia, concat_ws('',Clienti.INDIRIZZO,', ' , Clienti.numero) AS via,    zone.DES_ZONA AS zona, Clienti.cellulare, Clienti.telefono, Clienti.fax as email,  Clienti.PartitaIva, Clienti.citofono, Clienti.scala,  Clienti.piano,  Clienti.interno, Clienti.COD_FIS AS cf, Clienti.tipoContatto, Clienti.Tipo  FROM     ((Clienti LEFT OUTER JOIN   zone ON Clienti.zona = zone.COD_ZONA) LEFT OUTER JOIN T_comuni ON Clienti.IdComune = T_comuni.IdComune)  where  Clienti.IdCliente=" + id.ToString();



            ArrayList arrlist = ua.leggiRigheServer(sql);

            foreach (Newtonsoft.Json.Linq.JObject item in arrlist)
            {

                   List<Domain.Rubrica> lstSource = new List<Domain.Rubrica>();
                    // The client is inserted only if no local row with this id exists, so local
                    // edits to an existing client are not overwritten.
                    lstSource = db.Selectcliente(int.Parse(item["IdCliente"].ToString()));
                    if (lstSource.Count == 0)
                    {

                        Domain.Rubrica res = new Domain.Rubrica();
                        // int.Parse throws on a missing or non-numeric id; there is no catch here,
                        // so the exception reaches the caller.
                        res.Id = int.Parse(item["IdCliente"].ToString());
                        res.Rag_Soc = item["rag_soc"].ToString();

                        res.Indirizzo = item["via"].ToString();

                        res.Comune = item["Comune"].ToString();

                        res.Cap = item["Cap"].ToString();

                        res.Provincia = item["Provincia"].ToString();

                        res.Zona = item["zona"].ToString();

                        res.Telefono = item["telefono"].ToString();
                        res.Cellulare = item["cellulare"].ToString();
                        // The email alias maps to the server's fax column in the query above.
                        res.Email = item["email"].ToString();
                        res.CodFis = item["cf"].ToString();
                        res.PIva = item["PartitaIva"].ToString();
                        // This single-client path also copies citofono, scala, piano and interno,
                        // which the bulk SincronizzaClienti download does not select.
                        res.Citofono = item["citofono"].ToString();
                        res.Scala = item["scala"].ToString();
                        res.Piano = item["piano"].ToString();
                        res.Interno = item["interno"].ToString();


                        db.InsertCliente(res);
                    }
               
            }

        }
        /// <summary>
        /// Downloads the listed clients and inserts those not already stored locally; the filter is
        /// built from the ids exactly as for appliances.
        /// </summary>
        public void SincronizzaClienteDaAppuntamento(List<string> lista)
        {

            // For ["3","4"] this produces " where Clienti.IdCliente = 3 or Clienti.IdCliente = 4".
            // An empty list leaves the filter empty, so every client on the server is returned.
            string where = "";
            if (lista.Count > 0)
            {
                int i = 0;
                foreach (string id in lista)
                {
                    if (i == 0)
                    {
                        where = where + " where Clienti.IdCliente = " + id;
                        i = i + 1;
                    }
                    else
                    {
                        where = where + " or Clienti.IdCliente = " + id;
                    }
                }
            }


            // Same column list as SincronizzaCliente, with the built filter appended; each id is
            // concatenated unquoted and must be numeric.
            string sql = "SELECT  Clienti.IdCliente, Clienti.rag_soc, T_comuni.Descrizione  AS Comune,  T_comuni.cap1  AS Cap,    T_comuni.Prov  AS Provincia, concat_ws('',Clienti.INDIRIZZO , ', ' , Clienti.numero) AS via,    zone.DES_ZONA AS zona, Clienti.cellulare, Clienti.telefono, Clienti.fax as email,  Clienti.PartitaIva, Clienti.citofono, Clienti.scala,  Clienti.piano,  Clienti.interno, Clienti.COD_FIS AS cf, Clienti.tipoContatto, Clienti.Tipo  FROM     ((Clienti LEFT OUTER JOIN   zone ON Clienti.zona = zone.COD_ZONA) LEFT OUTER JOIN T_comuni ON Clienti.IdComune = T_comuni.IdComune) " + where;



            ArrayList arrlist = ua.leggiRigheServer(sql);

            foreach (Newtonsoft.Json.Linq.JObject item in arrlist)
            {

                   List<Domain.Rubrica> lstSource = new List<Domain.Rubrica>();
                    // The local existence check stops duplicates when the same client appears in
                    // several appointments.
                    lstSource = db.Selectcliente(int.Parse(item["IdCliente"].ToString()));
                    if (lstSource.Count == 0)
                    {

                        Domain.Rubrica res = new Domain.Rubrica();
                        res.Id = int.Parse(item["IdCliente"].ToString());
                        res.Rag_Soc = item["rag_soc"].ToString();

                        res.Indirizzo = item["via"].ToString();

                        res.Comune = item["Comune"].ToString();

                        res.Cap = item["Cap"].ToString();

                        res.Provincia = item["Provincia"].ToString();

                        res.Zona = item["zona"].ToString();

                        res.Telefono = item["telefono"].ToString();
                        res.Cellulare = item["cellulare"].ToString();
                        res.Email = item["email"].ToString();
                        res.CodFis = item["cf"].ToString();
                        res.PIva = item["PartitaIva"].ToString();
                        res.Citofono = item["citofono"].ToString();
                        res.Scala = item["scala"].ToString();
                        res.Piano = item["piano"].ToString();
                        res.Interno = item["interno"].ToString();


                        db.InsertCliente(res);
                    }
                
            }

        }
        //sincronizza clienti
        public bool SincronizzaClienti(bool check)
        {
            // Local list hiding the lstSource field; it holds local user 1 for the flags read
            // below.
            List<Domain.Utente> lstSource = new List<Domain.Utente>();
            lstSource = db.SelectUtente(1);
            string dominio = lstSource[0].Dominio.ToString();
            string utente = lstSource[0].User.ToString();
            string password = lstSource[0].Password.ToString();
            int scadenza = lstSource[0].ScadAttivazione;
            // A zero or negative ScadAttivazione skips everything, including the push of pending
            // contact edits.
            if (scadenza > 0)
            {

                bool isInternetAvailable = this.isInternetAvailable();

                if (isInternetAvailable)
                {

                    // Pending contact edits are pushed first, because DeleteClienti below wipes
                    // the local rows that carry them. Its return value is not used, and the local
                    // table is cleared next whatever the outcome.
                    sincronizzaRecapiti(false);

                    // The clear happens before the Anagrafica flag is checked, so when that flag
                    // is not "False" the local client table is left empty.
                    db.DeleteClienti();
                    string anagrafica = lstSource[0].Anagrafica.ToString();
                    if (anagrafica == "False")
                    {



                        // Bulk list of clients whose Tipo is not 2, ordered by company name. It
                        // omits citofono, scala, piano and interno, so those fields keep their
                        // defaults in the inserted rows.
                        string sql1 = @"SELECT  Clienti.IdCliente, Clienti.rag_soc, T_comuni.Descrizione  AS Comune,  T_comuni.cap1  AS Cap,    T_comuni.Prov  AS Provincia, concat_ws('',Clienti.INDIRIZZO , ', ' , Clienti.numero) AS via,    zone.DES_ZONA AS zona, Clienti.cellulare, Clienti.telefono, Clienti.fax as email,  Clienti.PartitaIva, Clienti.COD_FIS AS cf, Clienti.tipoContatto, Clienti.Tipo  FROM     ((Clienti LEFT OUTER JOIN   zone ON Clienti.zona = zone.COD_ZONA) LEFT OUTER JOIN T_comuni ON Clienti.IdComune = T_comuni.IdComune)  where tipo <> 2 ORDER BY Clienti.rag_soc";

                        ArrayList arrlist = ua.leggiRigheServer(sql1);

                        foreach (Newtonsoft.Json.Linq.JObject item in arrlist)
                        {
                            
                            // A fresh Rubrica per row; each row is inserted with no existence
                            // check, because the table was just cleared.
                            Domain.Rubrica res = new Domain.Rubrica();
                            // A missing or non-numeric IdCliente throws here, with no catch,
                            // leaving the local table only partly filled.
                            res.Id = int.Parse(item["IdCliente"].ToString());
                            res.Rag_Soc = item["rag_soc"].ToString();

                            res.Indirizzo = item["via"].ToString();

                            res.Comune = item["Comune"].ToString();

                            res.Cap = item["Cap"].ToString();

                            res.Provincia = item["Provincia"].ToString();

                            res.Zona = item["zona"].ToString();

                            res.Telefono = item["telefono"].ToString();
                            res.Cellulare = item["cellulare"].ToString();
                            res.Email = item["email"].ToString();
                            res.CodFis = item["cf"].ToString();
                            res.PIva = item["PartitaIva"].ToString();

                            db.InsertCliente(res);
                        }


                    }
                }
            }
            // check is never assigned, so the caller gets back its own argument.
            return check;
        }
        /// <summary>
        /// Refreshes the local user's permission flags from the server's collabor table by matching
        /// the stored username and password. When no row matches, it writes a fixed fallback set;
        /// when offline, it changes nothing.
        /// </summary>
        public void AttivazioneUtente()
        {

            lstSource = db.SelectUtente(1);
            string utente = lstSource[0].User.ToString();
            string password = lstSource[0].Password.ToString();
            // The local row id is kept so the update below targets the same local user record.
            string IdInterno = lstSource[0].Id.ToString();

            bool isInternetAvailable = this.isInternetAvailable();

            if (isInternetAvailable)
            {

                // Username and password are escaped and placed in single quotes; Modifiche is
                // aliased modifi, which is the key read below.
                string sql = @"select NOM_COG, Email, Colore, Assistenze, Documenti, Magazzino, Fatture, Contabilita, Tabelle, Servizi, Modifiche as modifi, agenda, Anagrafica, Blocca  from collabor where Username='" + EscapeSql(utente) + "' and Password ='" + EscapeSql(password) + "'";

                // Returns the single matching row as a Hashtable keyed by column name; an empty
                // table means no collaborator matched.
                Hashtable arrlist = ua.leggiRigaServer(sql);

                if (arrlist.Count > 0)
                {
                    // A new Database instance replaces the shared db field before the permission
                    // update is written.
                    db = new mysql.Resources.DataHelper.Database();
                    Domain.Utente res = new Domain.Utente();
                    res.Id = int.Parse(IdInterno.ToString());

                    // Each flag is stored as the text of the server value. The sync methods later
                    // compare these strings with "False" to decide whether to run.
                    res.Agenda = arrlist["agenda"].ToString();
                    res.Tecnico = arrlist["NOM_COG"].ToString();
                    res.Documenti = arrlist["Documenti"].ToString();
                    res.Magazzino = arrlist["Magazzino"].ToString();
                    res.Anagrafica = arrlist["Anagrafica"].ToString();
                    res.Assistenze = arrlist["Assistenze"].ToString();
                    res.Fatture = arrlist["Fatture"].ToString();
                    res.Contabilita = arrlist["Contabilita"].ToString();
                    res.Tabelle = arrlist["Tabelle"].ToString();
                    res.Servizi = arrlist["Servizi"].ToString();
                    // The Modifiche column becomes the Abilitato flag, which SincronizzaSMS uses
                    // as its gate.
                    res.Abilitato = arrlist["modifi"].ToString();
                    res.Blocca = arrlist["Blocca"].ToString();

                    res.Colore = "";
                    // Hashtable returns null for a missing key, which is why these two optional
                    // columns are guarded while the columns above are read directly.
                    if (arrlist["Colore"] != null)
                    {
                        res.Colore = arrlist["Colore"].ToString();
                    }
                    else
                    {
                        // Colore falls back to "2" when the column is absent or null.
                        res.Colore = "2";
                    }

                    // Email starts empty and stays empty unless the row carries a non-null value.
                    res.Email = "";
                    if (arrlist["Email"] != null)
                    {
                        res.Email = arrlist["Email"].ToString();

                    }

                    db.UpdateAutorizzazioniUtente(res);


                }
                else
                {

                    // Fallback when no collaborator matched. Every flag becomes "true" and Blocca
                    // "false"; because the sync gates compare with "False", this value disables
                    // the agenda, client, appliance, report, warehouse and SMS syncs.
                    db = new mysql.Resources.DataHelper.Database();
                    Domain.Utente res = new Domain.Utente();
                    res.Id = int.Parse(IdInterno.ToString());

                    res.Agenda = "true";
                    res.Tecnico = "true";
                    res.Documenti = "true";
                    res.Magazzino = "true";
                    res.Anagrafica = "true";
                    res.Assistenze = "true";
                    res.Fatture = "true";
                    res.Contabilita = "true";
                    res.Tabelle = "true";
                    res.Servizi = "true";
                    res.Abilitato = "true";
                    res.Blocca = "false";
                    res.Colore = "2";
                    res.Email = "";

                    // The same update call as the matched branch, so the local record always ends
                    // with one of the two permission sets when the probe succeeds.
                    db.UpdateAutorizzazioniUtente(res);
                }
            }
        }
        //sincronizza Avvisi
        public bool SincronizzaAvvisi(bool check)
        {
            // Reloads the shared lstSource field; its technician and Agenda flag gate and filter
            // the notice sync.
            lstSource = db.SelectUtente(1);
            string tecnico = lstSource[0].Tecnico.ToString();
            string agenda = lstSource[0].Agenda.ToString();
            // Runs only when Agenda is exactly "False" and the connectivity probe succeeds;
            // otherwise the argument is returned unchanged.
            if (agenda == "False")
            {

                bool isInternetAvailable = this.isInternetAvailable();

                if (isInternetAvailable)
                {
                    // This local list hides the field; it first holds locally handled notices and
                    // is later reused for the duplicate lookups.
                    List<Domain.Avvisi> lstSource = new List<Domain.Avvisi>();
                    // Local notices marked as handled are pushed first, so the server's blocco
                    // value is updated before pending notices are downloaded again.
                    lstSource = db.SelectAvvisiEffettuati();
                    ArrayList arrlist = ua.leggiRigheServer(sql);
                    foreach (Domain.Avvisi item in lstSource)
                    {

                        try
                        {

                            // IDagenda "0" marks a notice with no server agenda row; it needs no
                            // update and counts as sent, so the local copy is deleted directly.
                            if (item.IDagenda.ToString() != "0")
                            {
                                // Writes the local blocco value back to the server's Agendablocco
                                // row; blocco is escaped and quoted, and IDagenda is concatenated
                                // as a number.
                                sql = "update Agendablocco set blocco = '" + EscapeSql(item.Blocco.ToString()) + "' where Idagenda = " + item.IDagenda.ToString() + "";
                                check = ua.operazioneSuServer(sql);
                            }
                            else
                            {
                                check = true;
                            }
                            // The local notice is removed only after the server accepted the
                            // update; a failed update keeps it for the next run.
                            if (check)
                            {
                                db.DeleteAvviso(int.Parse(item.Id.ToString()));
                            }

                        }
                        catch (Exception)
                        {

                            
                        }
                    }

                    // Downloads this technician's notices with blocco 0 and annota 'NOTIFICHE',
                    // ordered by deadline, with the machine description and type resolved as in
                    // the agenda query.
                    sql = "SELECT AgendaBlocco.IDagenda, AgendaBlocco.blocco, date_format(AgendaBlocco.data, '%d/%m/%Y') as Data, AgendaBlocco.Causale, AgendaBlocco.Idmacchina, date_format(AgendaBlocco.Scadenza, '%d/%m/%Y') as  scadenza, AgendaBlocco.Idcliente, AgendaBlocco.Nominativo, AgendaBlocco.Telefono, AgendaBlocco.Idmacchina, AgendaBlocco.Tecnico, AgendaBlocco.Indirizzo, AgendaBlocco.Annotazione, AgendaBlocco.Annota,  concat_ws('',Marche.Descrizione , ' ' , Macchine.Modello , ' ' , if(macchine.tipomanutenzione = '1', Macchine.MATRICOLA, macchine.rfis_scali)) as Apparecchio,    if(Macchine.TipoManutenzione = '1', 'TERMICO', if(macchine.tipomanutenzione = '2', 'IMPIANTO', if(macchine.tipomanutenzione = '3', 'CLIMA', ' '))) as Tipo   FROM     ((AgendaBlocco LEFT OUTER JOIN   Macchine ON AgendaBlocco.Idmacchina = Macchine.IdMacchine) LEFT OUTER JOIN                          Marche ON Macchine.IdMarca = Marche.IdMarca)   where tecnico = '" + EscapeSql(tecnico) + "'   and blocco =0  and annota='NOTIFICHE' order by scadenza";

                    arrlist = ua.leggiRigheServer(sql);

                    // One Avvisi object is reused for every inserted row. Guarded keys absent from
                    // a row keep the previous notice's value.
                    Domain.Avvisi res = new Domain.Avvisi();


                    foreach (Newtonsoft.Json.Linq.JObject item in arrlist)
                    {

                            
                            // ControllaAvviso by IDagenda skips notices already on the device, so
                            // repeated syncs do not duplicate them.
                            lstSource = db.ControllaAvviso(item["IDagenda"].ToString());
                            if (lstSource.Count == 0)
                            {
                                res.IDagenda = item["IDagenda"].ToString();
                                if (item["Data"] != null)
                                {
                                    res.Data = item["Data"].ToString();
                                }
                                if (item["Nominativo"] != null)
                                {
                                    res.Nominativo = item["Nominativo"].ToString();
                                }

                                if (item["Indirizzo"] != null)
                                {
                                    res.Indirizzo = item["Indirizzo"].ToString();
                                }
                                if (item["Telefono"] != null)
                                {
                                    res.Telefono = item["Telefono"].ToString();
                                }
                                if (item["Annotazione"] != null)
                                {
                                    res.Annotazione = ua.rimuoviHTML(item["Annotazione"].ToString());
                                }
                                if (item["Causale"] != null)
                                {
                                    res.Causale = item["Causale"].ToString();
                                }
                                if (item["Annota"] != null)
                                {
                                    res.Annota = item["Annota"].ToString();
                                }
                                if (item["Tecnico"] != null)
                                {
                                    res.Tecnico = item["Tecnico"].ToString();
                                }
                                if (item["Idmacchina"] != null)
                                {
                                    res.IDMacchina = item["Idmacchina"].ToString();
                                }
                                if (item["Idcliente"] != null)
                                {
                                    // Uses JToken's explicit string conversion instead of
                                    // ToString, so a JSON null here yields null rather than an
                                    // empty string.
                                    res.IDcliente = (string)item["Idcliente"];
                                }
                                if (item["blocco"] != null)
                                {
                                    res.Blocco = item["blocco"].ToString();
                                }
                                if (item["scadenza"] != null)
                                {
                                    res.Scadenza = item["scadenza"].ToString();
                                }
                                if (item["Apparecchio"] != null)
                                {
                                    res.Apparecchio = item["Apparecchio"].ToString();
                                }

                                // Inserts only notices not yet stored; there is no catch in this
                                // loop, so a failing row ends the method.
                                db.InsertAppAvviso(res);


                            }

                    }

                }

            }
            // check holds the result of the last pushed notice, or the incoming value when nothing
            // was pending or the method did not run.
            return check;

        }

        //sincronizza agenda interventi giornalieri
        public bool SincronizzaAgenda(bool check)
        {
        
            List<string> lstapparecchi = new List<string>();
            List<string> lstClienti = new List<string>();

            // Reloads the shared lstSource field with local user 1 for the technician name and the
            // Agenda flag.
            lstSource = db.SelectUtente(1);
            string tecnico = lstSource[0].Tecnico.ToString();
            string agenda = lstSource[0].Agenda.ToString();
            bool isInternetAvailable = this.isInternetAvailable();
            // Both conditions must hold: the connectivity probe succeeds and Agenda is exactly
            // "False".
            if (isInternetAvailable && agenda == "False")
            {

                // Local list hiding the field; it receives the result of each appointment lookup
                // below.
                List<Domain.Appuntamenti> lstSource = new List<Domain.Appuntamenti>();

                // The local appointments are cleared before the download, so the lookup below only
                // skips IDagenda values repeated within this same result.
                bool check1 = db.DeleteAppuntamenti();


                // Selects this technician's appointments with annota 'DA EFFETTUARE', ordered by
                // date and time. The right outer joins keep appointments without a machine; for
                // those, Tipo falls to ' ' because a NULL tipomanutenzione matches none of the
                // tests.
                sql = "SELECT Agenda.IDagenda, date_format(Agenda.data, '%d/%m/%Y') as Data , date_format(Agenda.ora,  '%H:%i') as Ora, date_format(Agenda.FineOra,  '%H:%i') as fineOra,  Agenda.nominativo, Agenda.indirizzo, Agenda.telefono, Agenda.Annotazione, agenda.causale, Agenda.annota, Agenda.tecnico, Agenda.idmacchina, Agenda.idcliente, Agenda.zona, Agenda.Citofono, Macchine.CodiceCliente, Macchine.Targa, concat_ws('',Marche.Descrizione , ' ' ,Macchine.Modello , ' ' , if(macchine.tipomanutenzione = '1', Macchine.MATRICOLA, macchine.rfis_scali)) as Apparecchio,  if(Macchine.TipoManutenzione = '1', 'TERMICO', if(macchine.tipomanutenzione = '2', 'IMPIANTO', if(macchine.tipomanutenzione = '3', 'CLIMA', ' '))) as Tipo FROM            marche RIGHT OUTER JOIN" +
                "                         macchine ON marche.IdMarca = macchine.IdMarca RIGHT OUTER JOIN" +
                "                   Agenda ON macchine.IdMacchine = Agenda.idmacchina WHERE        (Agenda.tecnico = '" + EscapeSql(tecnico) + "') AND (Agenda.annota = 'DA EFFETTUARE') ORDER BY Agenda.data, Agenda.ora ";

                ArrayList arrlist = ua.leggiRigheServer(sql);
                // One Appuntamenti object is reused and fully overwritten on each row, so no value
                // leaks between appointments.
                Domain.Appuntamenti res = new Domain.Appuntamenti();
                foreach (Newtonsoft.Json.Linq.JObject item in arrlist)
                {

                       lstSource = db.ControllaAppuntamento(item["IDagenda"].ToString());
                       if (lstSource.Count == 0)
                       {
                           // Every key is read without a guard and there is no try/catch, so a
                           // missing column throws NullReferenceException and ends the method
                           // partway through the insert loop.
                           res.IDagenda = item["IDagenda"].ToString();
                           res.data = item["Data"].ToString();
                           res.ora = item["Ora"].ToString();
                           res.FineOra = item["fineOra"].ToString();
                           res.nominativo = item["nominativo"].ToString();
                           res.indirizzo = item["indirizzo"].ToString();
                           res.telefono = item["telefono"].ToString();
                           res.Annotazione = item["Annotazione"].ToString();
                           res.causale = item["causale"].ToString();
                           res.annota = item["annota"].ToString();
                           res.tecnico = item["tecnico"].ToString();
                           res.idmacchina = item["idmacchina"].ToString();
                           res.idcliente = item["idcliente"].ToString();
                           res.zona = item["zona"].ToString();
                           res.citofono = item["Citofono"].ToString();
                           res.CodiceImpianto = item["CodiceCliente"].ToString();
                           res.TargaImpianto = item["Targa"].ToString();
                           res.Apparecchio = item["Apparecchio"].ToString();
                           res.Tipo = item["Tipo"].ToString();
                           db.InsertAppAppuntamento(res);
                       }

                }
            }


            // check is never assigned here, so the caller gets back its own argument.
            return check;


        }
        //sincronizza liste SMS
        public bool SincronizzaSMS(bool check)
        {
            List<string> lstapparecchi = new List<string>();
            List<string> lstClienti = new List<string>();

            // Reloads the shared lstSource field; here the gate is the Abilitato flag, which comes
            // from the server's Modifiche column.
            lstSource = db.SelectUtente(1);
            string tecnico = lstSource[0].Tecnico.ToString();
            string agenda = lstSource[0].Abilitato.ToString();
            bool isInternetAvailable = this.isInternetAvailable();
            if (isInternetAvailable && agenda == "False")
            {

                List<Domain.listaSMS> lstSource = new List<Domain.listaSMS>();

                 // Local SMS lists are cleared before the download; the detail rows are cleared
                 // further down, after their sent flags have been pushed.
                 bool check1 = db.DeletelistaSMS();
                List<Domain.listaSMSdettagli> LSTsource = new List<Domain.listaSMSdettagli>();
                // ControllaSMS returns the local detail rows whose send state must be copied back
                // to the server.
                LSTsource = db.ControllaSMS();
                foreach (Domain.listaSMSdettagli item in LSTsource)
                {
                    try
                    {
                        // The two bool flags are written through ToString as True or False; MySQL
                        // reads these keywords case-insensitively as 1 and 0. The ID is
                        // concatenated as a number.
                        sql = "update listaSMSdettagli set CheckInviatoSms = " + item.CheckInviatoSms.ToString() + ", CheckInviatoWhatsApp= " + item.CheckInviatoWhatsApp.ToString() + "  where ID = " + item.ID.ToString();
                        // Each push overwrites check, and a throwing push is ignored, so the loop
                        // always continues with the next detail row.
                        check = ua.operazioneSuServer(sql);
                    } catch (Exception ){

                    }
                }
                // Local detail rows are deleted whether or not each push succeeded, and check
                // becomes the result of this delete.
                check = db.DeletelistaSMSdettagli();


                // One row per list that still has at least one detail marked for sending and sent
                // by neither SMS nor WhatsApp. The WHERE on detail columns makes the left join
                // behave like an inner join.
                sql = "SELECT        listasms.ID, listasms.TestoListaBreve, listasms.TestoListaLungo, listasms.Data, listasms.NomeLista " +
                    "FROM            listasms LEFT OUTER JOIN " +
                   "                      listasmsdettagli ON listasms.ID = listasmsdettagli.IDLista " +
                "WHERE        (listasmsdettagli.CheckInvio = 1) AND (listasmsdettagli.CheckInviatoSms = 0) AND (listasmsdettagli.CheckInviatoWhatsApp = 0) " +
               "GROUP BY listasms.ID, listasms.TestoListaBreve, listasms.TestoListaLungo, listasms.Data, listasms.NomeLista";

                ArrayList arrlist = ua.leggiRigheServer(sql);
                // One listaSMS object is reused; every property is reassigned before each insert.
                Domain.listaSMS res = new Domain.listaSMS();
                foreach (Newtonsoft.Json.Linq.JObject item in arrlist)
                {
                    res.ID = Convert.ToInt32( item["ID"].ToString());
                    // The list date is converted through UtilityArchivi.ValoreItaliano before
                    // being stored.
                    res.Data = UtilityArchivi.ValoreItaliano(item["Data"].ToString());
                    res.TestoListaBreve = item["TestoListaBreve"].ToString();
                    res.TestoListaLungo = item["TestoListaLungo"].ToString();
                    res.NomeLista  = item["NomeLista"].ToString();
                    db.InsertlistaSMS(res);
                    // Downloads all details of the list just inserted, including details already
                    // sent, since this query does not filter on the flags.
                    sql = "SELECT ID, IDLista, idCliente, nomecliente, telefono, CheckInvio, CheckInviatoSms, CheckInviatoWhatsApp, Messaggiocliente FROM listasmsdettagli where idlista="+res.ID;
                    ArrayList arrlist1 = ua.leggiRigheServer(sql);
                    // One detail object is reused for every detail row of the list; idCliente is
                    // selected but not copied.
                    Domain.listaSMSdettagli res1 = new Domain.listaSMSdettagli();
                    foreach (Newtonsoft.Json.Linq.JObject item1 in arrlist1)
                    {
                        res1.ID = Convert.ToInt32(item1["ID"].ToString());
                        res1.IDLista = Convert.ToInt32(item1["IDLista"].ToString());
                        res1.nomecliente = item1["nomecliente"].ToString();
                        res1.telefono = item1["telefono"].ToString();
                        res1.Messaggiocliente = item1["Messaggiocliente"].ToString();
                        // Convert.ToBoolean(string) accepts only "True" or "False" in any letter
                        // case; any other text throws, and with no catch here the method stops.
                        res1.CheckInvio = Convert.ToBoolean(item1["CheckInvio"].ToString());
                        res1.CheckInviatoSms = Convert.ToBoolean(item1["CheckInviatoSms"].ToString());
                        res1.CheckInviatoWhatsApp = Convert.ToBoolean(item1["CheckInviatoWhatsApp"].ToString());
                        db.InsertlistaSMSdettagli(res1);

                    }

                }
            }


            // The result is the outcome of the detail delete, or the incoming value when the gate
            // skipped everything.
            return check;


        }

        void SincronizzaAppuntamento(string idagenda)
        {

            List<Domain.Appuntamenti> lstSource = new List<Domain.Appuntamenti>();
            lstSource = db.ControllaAppuntamento(idagenda);
            ArrayList arrlist = ua.leggiRigheServer(sql);


        }

        //sincronizza interventi effettuati
        public bool SincronizzaInterventi(bool check)
        {
            // Reloads the shared lstSource field; the technician, Agenda flag and IdDitta come
            // from local user 1.
            lstSource = db.SelectUtente(1);
            string tecnico = lstSource[0].Tecnico.ToString();
            string agenda = lstSource[0].Agenda.ToString();
            int IdDitta = lstSource[0].IdDitta;
            List<Domain.TbIvaMobile> lstIVA = new List<Domain.TbIvaMobile>();
            // Reads the VAT settings that SincronizzaTbIva stored in the local tbivamobile table.
            lstIVA = db.Selecttbivamobile();
            // Defaults used when no settings row exists; a present but unparsable value does not
            // keep them, because TryParse sets its out argument to 0 on failure.
            int idivabollini = 0;
            double ivabollini = 10;

            double importoBollino = 0;
            if (lstIVA.Count > 0)
            {
                // Parses with the Italian culture and only AllowDecimalPoint, so the separator is
                // a comma and no sign or thousands separator is accepted. For the int, "10,00"
                // parses to 10 while "10,5" fails and yields 0. An empty or null value also yields
                // 0.
                int.TryParse(lstIVA[0]?.IdIvaBollini?.ToString()?.Trim() ?? "", System.Globalization.NumberStyles.AllowDecimalPoint, new System.Globalization.CultureInfo("it-IT"), out idivabollini);
                // For a double, "22,5" parses to 22.5, while "22.5" fails because the point is not
                // the Italian decimal separator.
                double.TryParse(lstIVA[0]?.IvaIntervento?.ToString()?.Trim() ?? "", System.Globalization.NumberStyles.AllowDecimalPoint, new System.Globalization.CultureInfo("it-IT"), out ivabollini);
            }
            // Defaults for the parts VAT id and rate when the settings table is empty.
            int ididiva = 0;
            double ivaintervento = 22;
            if (lstIVA.Count > 0)
            {
                int.TryParse(lstIVA[0]?.IdIvaRicambi?.ToString()?.Trim() ?? "", System.Globalization.NumberStyles.AllowDecimalPoint, new System.Globalization.CultureInfo("it-IT"), out ididiva);
                double.TryParse(lstIVA[0]?.IvaRicambi?.ToString()?.Trim() ?? "", System.Globalization.NumberStyles.AllowDecimalPoint, new System.Globalization.CultureInfo("it-IT"), out ivaintervento);
            }
            // An empty ua.pubId selects the normal path; a non-empty value is consumed by the else
            // branch below.
            if (ua.pubId == "")
            {

                // Only an Agenda flag of exactly "False" lets the locally completed jobs be
                // loaded.
                if (agenda == "False")
                {


                    List<Domain.Interventi> lstSource = new List<Domain.Interventi>();
                    lstSource = db.SelectInterventiEffettuati();

                    ArrayList arrListaLocale = ua.leggiRigheServer(sql);


                }
            }
            else
            {
                // With a pending pubId the method reports success and clears it, so the next call
                // takes the normal path.
                check = true;
                ua.pubId = "";
            }




            // On the normal path check is never assigned, so the argument comes back unchanged.
            return check;
        }

        /// <summary>
        /// Turns bytes into uppercase hex, two digits per byte; for example {0x0A, 0xFF} gives
        /// "0AFF", and an empty array gives "".
        /// </summary>
        string BytesToHexString(byte[] input)
        {
            string hexString = string.Empty;
            foreach (byte b in input)
            {
                hexString +=
                        string.Format("{0:X2}", b);
            }
            return hexString;
        }

        /// <summary>
        /// Returns "" for null; otherwise it escapes the text with MySqlHelper.EscapeString so it
        /// can sit inside a single-quoted SQL literal. Every call in this class places the result
        /// between single quotes.
        /// </summary>
        string EscapeSql(object valore)
        {
            return valore == null ? "" : MySql.Data.MySqlClient.MySqlHelper.EscapeString(valore.ToString());
        }

        /// <summary>
        /// Reorders a slash-separated day/month/year string into year-month-day with dashes, for
        /// example "1/2/3" gives "3-2-1". Parts are not padded. Fewer than three parts throws
        /// IndexOutOfRangeException, and extra parts are ignored.
        /// </summary>
        public string dataAmericana(string stringa)
        {
            string[] dataarr = stringa.Split("/");

            string ordinaData = "";
            ordinaData = dataarr[2] + "-" + dataarr[1] + "-" + dataarr[0];

            return ordinaData;
        }

        //sincronizza intervento effettuato
        public bool SincronizzaIntervento(int idInterno)
        {

            // Starts false, so the normal path reports failure unless something assigns it.
            bool check1 = false;
            // Reloads the shared lstSource field for the technician, Agenda flag and
            // ScadAttivazione.
            lstSource = db.SelectUtente(1);
            string tecnico = lstSource[0].Tecnico.ToString();
            string agenda = lstSource[0].Agenda.ToString();
            int scadenza = lstSource[0].ScadAttivazione;
            // Same pubId handshake as SincronizzaInterventi: an empty value takes the normal path,
            // and a set value is consumed below.
            if (ua.pubId == "")
            {
                // The nested ifs require both a positive ScadAttivazione and an Agenda flag of
                // exactly "False".
                if (scadenza > 0)
                    if (agenda == "False")
                    {

                        List<Domain.Interventi> lstSource = new List<Domain.Interventi>();
                        // Loads the locally completed jobs for the given local id.
                        lstSource = db.SelectInterventiEffettuati(idInterno);

                        ArrayList arrList = ua.leggiRigheServer(sql);





                    }
            }
            else
            {
                // A pending pubId makes the call report success and clears the id for the next
                // call.
                check1 = true;
                ua.pubId = "";
            }





            return check1;
        }

        /// <summary>
        /// Pushes locally stored test reports to the server's XmlRapporti table, combustion reports
        /// first and then cooling reports, deleting each local report once its insert succeeds.
        /// Runs only with a positive ScadAttivazione and an Assistenze flag of exactly "False".
        /// </summary>
        public bool SincronizzaFumi(bool check)
        {
            lstSource = db.SelectUtente(1);
            string tecnico = lstSource[0].Tecnico.ToString();
            string Assistenze = lstSource[0].Assistenze.ToString();
            int scadenza = lstSource[0].ScadAttivazione;
            if (scadenza > 0)
            {
                if (Assistenze == "False")
                {
                    // Local list hiding the field; it holds the RTC1 reports waiting to be sent.
                    List<Domain.RapportoRTC1> lstSource = new List<Domain.RapportoRTC1>();
                    lstSource = db.SelectRTC1Effettuati();
                    ArrayList arrlist = ua.leggiRigheServer(sql);
                    foreach (Domain.RapportoRTC1 item in lstSource)
                    {
                        try
                        {
                            // campi and valori grow in step: each non-empty measurement adds a
                            // column name and its unquoted number with the comma turned into a
                            // point. For example, temp_fumi "120,5" with O2 "" adds "temp_fumi,"
                            // and " 120.5, ", and no O2 column at all.
                            String campi = "";
                            String valori = "";
                            // A null measurement passes this != "" test, and its ToString then
                            // throws; the catch marks check false and leaves the report stored
                            // locally.
                            if (item.temp_fumi != "")
                            {
                                campi = campi + "temp_fumi,";
                                valori = valori + " " + item.temp_fumi.ToString().Replace(",", ".") + ", ";
                            }
                            if (item.Temp_Amb != "")
                            {
                                campi = campi + " Temp_Amb, ";
                                valori = valori + " " + item.Temp_Amb.ToString().Replace(",", ".") + ", ";
                            }
                            if (item.O2 != "")
                            {
                                campi = campi + " O2, ";
                                valori = valori + " " + item.O2.ToString().Replace(",", ".") + ", ";
                            }
                            if (item.Co2 != "")
                            {
                                campi = campi + " Co2, ";
                                valori = valori + " " + item.Co2.ToString().Replace(",", ".") + ", ";
                            }

                            if (item.Co != "")
                            {
                                campi = campi + " Co, ";
                                valori = valori + " " + item.Co.ToString().Replace(",", ".") + ", ";
                            }

                            if (item.Nox != "")
                            {
                                campi = campi + " Nox, ";
                                valori = valori + " " + item.Nox.ToString().Replace(",", ".") + ", ";
                            }
                            if (item.RenConPotNom != "")
                            {
                                campi = campi + " Rendimento, ";
                                // The local RenConPotNom value goes into the server's Rendimento
                                // column.
                                valori = valori + " " + item.RenConPotNom.ToString().Replace(",", ".") + ", ";
                            }
                            if (item.Temp_Mandata != "")
                            {
                                campi = campi + " tiraggio, ";
                                // The local Temp_Mandata value goes into the server's tiraggio
                                // column.
                                valori = valori + " " + item.Temp_Mandata.ToString().Replace(",", ".") + ", ";
                            }


                            // Column order must match value order: IdMacchine first, then the
                            // optional measurements in the order appended, then the nine fixed
                            // fields. Text fields are escaped and quoted, while idApparecchio and
                            // the measurements are unquoted numbers.
                            sql = "INSERT INTO XmlRapporti (IdMacchine, " + campi + " DataInterv, DalleOre, alleOre, bacharash,   Osservazioni, Raccomandazioni, Prescrizioni, Bollino, Tecnico) VALUES( " + item.idApparecchio + ", " + valori + "'" + EscapeSql(item.DataInterv) + "', '" + EscapeSql(item.DalleOre) + "', '" + EscapeSql(item.AlleOre) + "','" + EscapeSql(item.Bacharach) + "',   '" + EscapeSql(item.osservazioni) + "',  '" + EscapeSql(item.raccomandazioni) + "','" + EscapeSql(item.prescrizioni) + "', '" + EscapeSql(item.Bollino) + "',  '" + EscapeSql(item.Tecnico) + "')";
                            check = ua.operazioneSuServer(sql);
                            // Clears the shared SQL text once the insert has been executed.
                            sql = "";

                            // Only a successful insert removes the local report; a failed one
                            // stays on the device and is sent again on the next run.
                            if (check)
                            {
                                db.Deletertc1(int.Parse(item.Id.ToString()));
                            }
                        }
                        catch (Exception)
                        {

                            // A report that throws while building or sending is kept locally, and
                            // the loop moves on to the next one.
                            check = false;
                        }
                    }




                    // Second pass for the RTC2 reports, using the same pattern with the cooling
                    // measurements and no Bacharach field.
                    List<Domain.RapportoRTC2> lstSource1 = new List<Domain.RapportoRTC2>();
                    lstSource1 = db.SelectRTC2Effettuati();
                    ArrayList arrlist1 = ua.leggiRigheServer(sql);
                    foreach (Domain.RapportoRTC2 item in lstSource1)
                    {
                        try
                        {
                            string campi = "";
                            string valori = "";
                            // Each non-empty cooling value adds its column and unquoted number,
                            // with the decimal comma replaced by a point.
                            if (item.ClimaSurriscaldamento != "")
                            {
                                campi = campi + "ClimaSurriscaldamento,";
                                valori = valori + " " + item.ClimaSurriscaldamento.ToString().Replace(",", ".") + ", ";
                            }
                            if (item.ClimaSottoraffreddamento != "")
                            {
                                campi = campi + " ClimaSottoraffreddamento, ";
                                valori = valori + " " + item.ClimaSottoraffreddamento.ToString().Replace(",", ".") + ", ";
                            }
                            if (item.ClimaTCondensa != "")
                            {
                                campi = campi + " ClimaTCondensa, ";
                                valori = valori + " " + item.ClimaTCondensa.ToString().Replace(",", ".") + ", ";
                            }

                            if (item.ClimaTEvaporazione != "")
                            {
                                campi = campi + " ClimaTEvaporazione, ";
                                valori = valori + " " + item.ClimaTEvaporazione.ToString().Replace(",", ".") + ", ";
                            }

                            if (item.ClimaTIngLatoEst != "")
                            {
                                campi = campi + " ClimaTIngLatoEst, ";
                                valori = valori + " " + item.ClimaTIngLatoEst.ToString().Replace(",", ".") + ", ";
                            }
                            if (item.ClimaTUscLatoEst != "")
                            {
                                campi = campi + " ClimaTUscLatoEst, ";
                                valori = valori + " " + item.ClimaTUscLatoEst.ToString().Replace(",", ".") + ", ";
                            }
                            if (item.ClimaTIngLatoUtente != "")
                            {
                                campi = campi + " ClimaTIngLatoUtente, ";
                                valori = valori + " " + item.ClimaTIngLatoUtente.ToString().Replace(",", ".") + ", ";
                            }
                            if (item.ClimaTUscLatoUtente != "")
                            {
                                campi = campi + " ClimaTUscLatoUtente, ";
                                valori = valori + " " + item.ClimaTUscLatoUtente.ToString().Replace(",", ".") + ", ";
                            }
                            if (item.ClimaNumeroCircuito != "")
                            {
                                campi = campi + " ClimaNumeroCircuito, ";
                                valori = valori + " " + item.ClimaNumeroCircuito.ToString().Replace(",", ".") + ", ";
                            }
                            if (item.PotenzaAssorbita != "")
                            {
                                campi = campi + " PotenzaAssorbita, ";
                                valori = valori + " " + item.PotenzaAssorbita.ToString().Replace(",", ".") + ", ";
                            }

                            // Same statement shape as the RTC1 insert, but with eight fixed fields
                            // after the optional measurements.
                            sql = "INSERT INTO XmlRapporti (IdMacchine, " + campi + " DataInterv, DalleOre, alleOre,   Osservazioni, Raccomandazioni, Prescrizioni, Bollino, Tecnico) VALUES( " + item.idApparecchio + ", " + valori + "'" + EscapeSql(item.DataInterv) + "', '" + EscapeSql(item.DalleOre) + "', '" + EscapeSql(item.AlleOre) + "',  '" + EscapeSql(item.osservazioni) + "',  '" + EscapeSql(item.raccomandazioni) + "','" + EscapeSql(item.prescrizioni) + "', '" + EscapeSql(item.Bollino) + "',  '" + EscapeSql(item.Tecnico) + "')";
                            check = ua.operazioneSuServer(sql);
                            sql = "";

                            if (check)
                            {
                                // The local RTC2 report is deleted only after the server insert
                                // succeeded.
                                db.Deletertc2(int.Parse(item.Id.ToString()));
                            }
                        }
                        catch (Exception)
                        {

                            check = false;
                        }
                    }

                }

            }


            // check reflects the last report processed across both passes, so an earlier failure
            // followed by a success returns true; with nothing pending, or when the gate blocks,
            // the argument comes back.
            return check;
        }

        public bool sincronizzaRecapiti(bool check)
        {

            List<Domain.Rubrica> lstSource = new List<Domain.Rubrica>();
            // Loads the local clients flagged as modified; there is no user or connectivity gate
            // in this method.
            lstSource = db.SelectClienteModifica();

            ArrayList arrlist = ua.leggiRigheServer(sql);
            foreach (Domain.Rubrica item in lstSource)
            {
                try
                {
                    // Builds the SET list from the non-empty contact fields, each escaped and
                    // quoted; for example, Cellulare "333" and Email "a@b" give
                    // "Cellulare='333',Email='a@b'" after the trailing comma is trimmed.
                    String modifica = "";
                    if (item.Cellulare != "")
                    {
                        modifica = modifica + "Cellulare='" + EscapeSql(item.Cellulare) + "',";
                    }
                    if (item.Telefono != "")
                    {
                        modifica = modifica + "Telefono='" + EscapeSql(item.Telefono) + "',";
                    }
                    if (item.Email != "")
                    {
                        modifica = modifica + "Email='" + EscapeSql(item.Email) + "',";
                    }
                    if (item.Piano != "")
                    {
                        modifica = modifica + "Piano='" + EscapeSql(item.Piano) + "',";
                    }
                    if (item.Citofono != "")
                    {
                        modifica = modifica + "Citofono='" + EscapeSql(item.Citofono) + "',";
                    }
                    if (item.Scala != "")
                    {
                        modifica = modifica + "Scala='" + EscapeSql(item.Scala) + "',";
                    }
                    if (item.CodFis != "")
                    {
                        modifica = modifica + "COD_FIS='" + EscapeSql(item.CodFis) + "',";
                    }
                    if (item.PIva != "")
                    {
                        // The last candidate adds no trailing comma; the TrimEnd below removes the
                        // comma left by any earlier field when PIva is empty.
                        modifica = modifica + "PartitaIva='" + EscapeSql(item.PIva) + "'";
                    }
                    // When every field is empty, modifica stays empty and the statement has no
                    // assignments; whatever operazioneSuServer returns then decides whether the
                    // local flag is updated.
                    modifica = modifica.TrimEnd(',');

                    // The client id is concatenated unquoted into the WHERE clause.
                    sql = "UPDATE Clienti SET " + modifica + " where idcliente=" + item.Id.ToString();
                    check = ua.operazioneSuServer(sql);
                    if (check == true)
                    {
                        // The local modification state is updated only after the server accepted
                        // the UPDATE.
                        db.UpdateModificacliente(item.Id);
                    }
                }
                catch (Exception)
                {

                    // A client that throws keeps its local state, and the loop continues with the
                    // next one.
                    check = false;
                }
            }



            // check carries the outcome of the last client processed, or the argument when no
            // client was flagged.
            return check;
        }

        public bool SincronizzaTbIva(bool check)
        {
            // Replaces both local VAT tables with the server's content; the result is false if
            // either part throws.
            try
            {

                sql = "SELECT IDIva, DescrizioneIva, Iva FROM tbIva";
                List<Domain.tbIva> lstSource = new List<Domain.tbIva>();
               
                    // The local VAT table is cleared before the query, so a failing download
                    // leaves it empty and the method returns false.
                    db.Deletetbiva();
                    ArrayList arrListaLocale = ua.leggiRigheServer(sql);

                // One tbIva object is reused; IDIva is always reassigned, while the guarded fields
                // keep earlier values when their key is absent.
                Domain.tbIva item = new Domain.tbIva();



                foreach (Newtonsoft.Json.Linq.JObject element in arrListaLocale)
                {
                    
                        // Unguarded: a missing IDIva key throws NullReferenceException, which
                        // sends control to the outer catch.
                        item.Idiva = element["IDIva"].ToString();
                    if (element["DescrizioneIva"] != null)
                    {
                        item.DescrizioneIva = element["DescrizioneIva"].ToString();
                    }
                    if (element["Iva"] != null)
                    {
                        // The rate is converted through UtilityArchivi.ValoreItaliano before being
                        // stored.
                        item.Iva = UtilityArchivi.ValoreItaliano(element["Iva"].ToString());
                    }
                    db.InserttbIva(item);
                }
                check = true;
                if (check)
                {
                    try
                    {
                        // Reads the mobile VAT settings row with idmobile 1 from tblmobile;
                        // SincronizzaInterventi later reads these values locally.
                        sql = "SELECT IdIvaBollini, IvaBollini,ImportoBollino1,ImportoBollino2, IdIvaIntervento, IvaIntervento, IdIvaRicambi, IvaRicambi "+
                            " FROM tblmobile where idmobile=1";
                        List<Domain.TbIvaMobile> lstSource1 = new List<Domain.TbIvaMobile>();
                        
                            // The local settings table is cleared before the read, so a failure
                            // here leaves it empty while tbiva has already been refreshed.
                            db.Deletetbivamobile();
                            ArrayList arrListaLocale1 = ua.leggiRigheServer(sql);

                        // One TbIvaMobile object is reused for each returned row, with each field
                        // assigned only when its key is present.
                        Domain.TbIvaMobile item1 = new Domain.TbIvaMobile();



                        foreach (Newtonsoft.Json.Linq.JObject element in arrListaLocale1)
                        {


                            if (element["IdIvaBollini"] != null) { item1.IdIvaBollini = element["IdIvaBollini"].ToString(); }
                            if (element["IvaBollini"] != null) { item1.IvaBollini = UtilityArchivi.ValoreItaliano(element["IvaBollini"].ToString()); }
                            if (element["IdIvaIntervento"] != null) { item1.IdIvaIntervento = element["IdIvaIntervento"].ToString(); }
                            // Amounts and rates pass through ValoreItaliano, while the id columns
                            // are stored as their plain text.
                            if (element["ImportoBollino1"] != null) { item1.ImportoBollino1 = UtilityArchivi.ValoreItaliano(element["ImportoBollino1"].ToString()); }
                            if (element["ImportoBollino2"] != null) { item1.ImportoBollino2 = UtilityArchivi.ValoreItaliano(element["ImportoBollino2"].ToString()); }
                            if (element["IvaIntervento"] != null) { item1.IvaIntervento = UtilityArchivi.ValoreItaliano(element["IvaIntervento"].ToString()); }
                            if (element["IdIvaRicambi"] != null) { item1.IdIvaRicambi = element["IdIvaRicambi"].ToString(); }
                            if (element["IvaRicambi"] != null) { item1.IvaRicambi = UtilityArchivi.ValoreItaliano(element["IvaRicambi"].ToString()); }

                            db.InsertTbIvaMobile(item1);
                        }


                        check = true;
                    }
                    catch (Exception)
                    {

                        // A failure in the settings part returns false even though the first table
                        // was already replaced.
                        check = false;
                    }
                }

            }
            catch (Exception)
            {

                check = false;
            }
            return check;

        }
        public bool SincronizzaRicambi()
        {
            try
            {
                // A missing local user 1 becomes an empty Utente, so the technician check below
                // handles it instead of a NullReferenceException.
                var utente = db.GetUtenteById(1) ?? new Domain.Utente();
                var tecnico = utente.Tecnico?.ToString() ?? string.Empty;

                // Without a technician name nothing is cleared or downloaded, and the method
                // returns false.
                if (string.IsNullOrEmpty(tecnico))
                    return false;

                // Computes the stock per deposit and article as the sum of carico minus the sum of
                // Quantita, keeping only positive balances. For example, loads of 10 and sales of
                // 3 keep a row with qt 7, while loads of 5 and sales of 5 drop it. The HAVING
                // clause also restricts the rows to deposits whose collaborator name equals the
                // escaped technician name.
                sql = @"SELECT 
                DettagliMovimenti.IDDEPOSITO, 
                DettagliMovimenti.IDArticolo, 
                Articoli.DESCRI_ART AS descrizionearticolo,
                Articoli.articolo, 
                Articoli.Iva, 
                Articoli.COD_IVA, 
                Articoli.prezzovendita, 
                Articoli.UM, 
                SUM(DettagliMovimenti.Quantita) AS ven, 
                SUM(DettagliMovimenti.carico) AS car, 
                SUM(DettagliMovimenti.carico - DettagliMovimenti.Quantita) AS qt, 
                Collabor.NOM_COG AS tecnico 
                FROM(((Collabor 
                RIGHT OUTER JOIN Deposito ON Collabor.IdCollaboratoe = Deposito.Tecnico) 
                RIGHT OUTER JOIN DettagliMovimenti ON Deposito.IDDEPOSITO = DettagliMovimenti.IDDEPOSITO) 
                LEFT OUTER JOIN Articoli ON DettagliMovimenti.IDArticolo = Articoli.IDarticolo)
                GROUP BY 
                    DettagliMovimenti.IDDEPOSITO, 
                    DettagliMovimenti.IDArticolo, 
                    Articoli.DESCRI_ART, 
                    Articoli.articolo, 
                    Articoli.COD_IVA, 
                    Articoli.prezzovendita, 
                    Deposito.Tecnico,
                    Collabor.NOM_COG
                HAVING (SUM(DettagliMovimenti.carico - DettagliMovimenti.Quantita) > 0) 
                AND (Collabor.NOM_COG = '"+ MySql.Data.MySqlClient.MySqlHelper.EscapeString(tecnico) + "')";

                var lstSource = new List<Domain.Deposito>();
                // The local deposit table is cleared before the download; an exception afterwards
                // leaves it empty or partly filled, and the method returns false.
                db.Deletedeposito();
                ArrayList arrList = ua.leggiRigheServer(sql);

                // One Deposito object is reused; IdArticolo is always reassigned, while the
                // guarded fields keep earlier values when their key is absent.
                Domain.Deposito res = new Domain.Deposito();

                foreach (Newtonsoft.Json.Linq.JObject item in arrList)
                {
                    // The null-conditional chain turns a missing key into an empty string instead
                    // of throwing.
                    res.IdArticolo = item["IDArticolo"]?.ToString() ?? string.Empty;

                    if (item["IDDEPOSITO"] != null) { res.IdDeposito = item["IDDEPOSITO"]?.ToString() ?? string.Empty; }
                    if (item["articolo"] != null) { res.Articolo = item["articolo"]?.ToString() ?? string.Empty; }
                    if (item["descrizionearticolo"] != null) { res.DescrizioneArticolo = item["descrizionearticolo"]?.ToString() ?? string.Empty; }
                    // Price, rate and quantity are converted through ValoreItaliano, and a null
                    // result becomes an empty string.
                    if (item["prezzovendita"] != null) { res.PrezzoVendita = UtilityArchivi.ValoreItaliano(item["prezzovendita"]?.ToString()) ?? string.Empty; }
                    if (item["COD_IVA"] != null) { res.Iva = item["COD_IVA"]?.ToString() ?? string.Empty; }
                    if (item["Iva"] != null) { res.IdIva = UtilityArchivi.ValoreItaliano(item["Iva"]?.ToString()) ?? string.Empty; }
                    if (item["qt"] != null) { res.Qt = UtilityArchivi.ValoreItaliano(item["qt"]?.ToString()) ?? string.Empty; }
                    if (item["UM"] != null) { res.UM = item["UM"]?.ToString() ?? string.Empty; }

                    db.InsertDeposito(res);
                }

                // True even when the query returned no rows, which leaves the deposit table empty.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Sincronizza le voci predefinite per lo scontrino dal magazzino 99 (ID "99").
        /// </summary>
        public bool SincronizzaVociPredefiniteScontrino()
        {
            // Same guard as SincronizzaRicambi, but the technician name is not used in the query;
            // it only decides whether the sync runs.
            var utente = db.GetUtenteById(1) ?? new Domain.Utente();
            var tecnico = utente.Tecnico?.ToString() ?? string.Empty;

            if (string.IsNullOrEmpty(tecnico))
                return false;

            try
            {
                // Reads every article belonging to warehouse 99, with no technician or quantity
                // filter.
                sql = @"SELECT 
                    IDArticolo, 
                    IdMagazzino, 
                    DESCRI_ART AS descrizionearticolo, 
                    articolo, 
                    COD_IVA, 
                    IVA, 
                    prezzovendita 
                    FROM Articoli 
                    WHERE (IdMagazzino = 99) ";

                var lstSource = new List<Domain.VocePredefinitaScontrino>();
                // These items are kept in a separate store, LeggiVocePredefinitaScontrino, not in
                // the deposit table.
                var storage = new LeggiVocePredefinitaScontrino();
                storage.DeleteAll(); // Pulisce le vecchie voci
                // An exception after the DeleteAll above leaves the store empty or partly filled,
                // and the method returns false.
                ArrayList arrList = ua.leggiRigheServer(sql);
                // One object is reused for every insert, with the guarded fields keeping earlier
                // values when a key is absent.
                Domain.VocePredefinitaScontrino res = new Domain.VocePredefinitaScontrino();

                foreach (Newtonsoft.Json.Linq.JObject item in arrList)
                {
                    res.IdArticolo = item["IDArticolo"]?.ToString() ?? string.Empty;
                    if (item["IdMagazzino"] != null) { res.IdMagazzino = item["IdMagazzino"]?.ToString() ?? string.Empty; }
                    if (item["articolo"] != null) { res.Articolo = item["articolo"]?.ToString() ?? string.Empty; }
                    if (item["descrizionearticolo"] != null) { res.DescrizioneArticolo = item["descrizionearticolo"]?.ToString() ?? string.Empty; }
                    // Price and rate are converted through ValoreItaliano, and a null result falls
                    // back to an empty string.
                    if (item["prezzovendita"] != null) { res.PrezzoVendita = UtilityArchivi.ValoreItaliano(item["prezzovendita"]?.ToString()) ?? string.Empty; }
                    if (item["COD_IVA"] != null) { res.Iva = item["COD_IVA"]?.ToString() ?? string.Empty; }
                    if (item["IVA"] != null) { res.IdIva = UtilityArchivi.ValoreItaliano(item["IVA"]?.ToString()) ?? string.Empty; }

                    storage.Insert(res);
                }

                // True even when the query returned no rows.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public bool SincronizzaListino()
        {
            try
            {
                // Reloads the shared lstSource field; the Magazzino flag must be exactly "False"
                // for the price list to be downloaded.
                lstSource = db.SelectUtente(1);
                string tecnico = lstSource[0].Tecnico.ToString();
                string Magazzino = lstSource[0].Magazzino.ToString();
                if (Magazzino == "False")
                {

                    // Reads the articles of warehouse 14 with their VAT code, rate and sale price.
                    sql = @"SELECT      IDarticolo, " +
                         "DESCRI_ART AS descrizionearticolo, articolo, COD_IVA,  IVA," +
                         "prezzovendita " +
                        "FROM Articoli " +
                         "WHERE        (IDmagazzino = 14) ";

                    List<Domain.Deposito> lstSource = new List<Domain.Deposito>();
                    // The whole local deposit table is cleared through DeletedepositoTutto before
                    // the download; the returned flag is not used.
                    bool check = db.DeletedepositoTutto();
                    ArrayList arrList = ua.leggiRigheServer(sql);
                    // One Deposito object is reused; IdDeposito and Qt are reset to fixed values
                    // on every row.
                    Domain.Deposito res = new Domain.Deposito();
                    foreach (Newtonsoft.Json.Linq.JObject item in arrList)
                    {
                        if (item["IDarticolo"].ToString() != null)
                        {
                           
                            res.IdArticolo = item["IDarticolo"].ToString();
                            // Every price-list article is stored under deposit "1" with quantity
                            // "0", so these rows carry prices but no stock.
                            res.IdDeposito = "1";
                            if (item["articolo"] != null) { res.Articolo = item["articolo"].ToString(); }
                            if (item["descrizionearticolo"] != null) { res.DescrizioneArticolo = item["descrizionearticolo"].ToString(); }
                            if (item["prezzovendita"] != null) { res.PrezzoVendita = UtilityArchivi.ValoreItaliano(item["prezzovendita"].ToString()); }
                            if (item["COD_IVA"] != null) { res.Iva = item["COD_IVA"].ToString(); }
                            // The rate is converted through ValoreItaliano, and the VAT code is
                            // stored as plain text.
                            if (item["IVA"] != null) { res.IdIva = UtilityArchivi.ValoreItaliano(item["IVA"].ToString()); }
                            res.Qt = "0";
                            db.InsertDeposito(res);
                        }

                    }
                    // True once the rows have been inserted, including when the query returned
                    // none.
                    return true;
                }
                else 
                { return false; }
               
            }
            catch (Exception)
            {

                // Any exception, including a missing local user row, makes the method return
                // false; rows inserted before the failure stay in the table.
                return false;
            }
        }

    }
}
