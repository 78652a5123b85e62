using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using App.Garvedor.Domain;
using AlveRen.GarveDor.Domain.Helpers;
using AlveRen.GarveDor.Domain.Aggregates.Macchine;
using AlveRen.Parsing;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static App.Garvedor.mysql.LeggiImpianto;
using static System.Net.Mime.MediaTypeNames;
using static System.Net.WebRequestMethods;
using App.Garvedor.mysql;

namespace App.Garvedor.mysql
{
    public class LeggiImpianto
    {
        UtilityArchivi ua = new UtilityArchivi();
        string folder = System.Environment.GetFolderPath(
            System.Environment.SpecialFolder.Personal);

        /// <summary>
        /// The {0} placeholder is filled by string.Format in GetQueryMacchina. Any literal brace
        /// added to this SQL must be doubled. The percent signs in date_format are not special to
        /// string.Format.
        /// </summary>
        public static string QueryMacchina =
            @"SELECT        macchine.IdMacchine, macchine.IdCliente, t_rappcontr.idRapporto, macchine.TipoScadenza, macchine.idComune, t_rappcontr.IDditta, macchine.CodiceCliente, macchine.Targa, t_rappcontr.prot, t_rappcontr.Bollino, macchine.POD, macchine.PDR,
                         macchine.PotTermCentraleUtile, t_comuni.Descrizione AS ComuneInstallazione, t_comuni.prov AS ProvInstallazione, t_comuni.cap1 AS CapInstallazione, macchine.IndUbicazione AS IndirizzoUbicazione, 
                         macchine.numero AS NumeroUbicazione, macchine.scala, macchine.Piano, macchine.INTERNO, macchine.Palazzo, macchine.LocaleInstallazione, macchine.Foglio, macchine.Particella, macchine.Subalterno, macchine.Sezione, 
                         macchine.ResponsabileCognome, macchine.ResponsabileNome, macchine.ResponsabileVia, macchine.ResponsabileNumero, macchine.ResponsabileComune, macchine.ResponsabileCodFis, macchine.ResponsabileTelefono, 
                         macchine.ResponsabileRagSoc, macchine.ResponsabilePartitaIva, concat_ws('', t_comuni_1.Descrizione, ' (', t_comuni_1.prov, ') ', t_comuni_1.cap1) AS ResponsabileComuneDescrizione, dati_ditta.NOME_DITTA, 
                         dati_ditta.VIA AS VIA_DITTA, dati_ditta.numero AS numero_ditta, dati_ditta.CAP AS CAP_ditta, dati_ditta.SEDE_DITTA_CITTA, dati_ditta.PROVINCIA AS PROVINCIA_DITTA, dati_ditta.TEL_DITTA, dati_ditta.PARTITA_IVA, 
                         macchine.TipoAnagrafica, t_rappcontr.B1_1, t_rappcontr.B1_2, t_rappcontr.B1_3, t_rappcontr.B2_1, t_rappcontr.B2_2, t_rappcontr.B2_3, t_rappcontr.B3_1, t_rappcontr.B3_2, t_rappcontr.B3_3, t_rappcontr.B3_4, 
                         t_rappcontr.B3_5, t_rappcontr.B3_6, t_rappcontr.B4_1, t_rappcontr.B4_2, t_rappcontr.B4_3, t_rappcontr.B4_4, t_rappcontr.B5_1, t_rappcontr.B5_2, t_rappcontr.B5_3, t_rappcontr.B5_4, t_rappcontr.B5_5, t_rappcontr.B5_6, 
                         t_rappcontr.B5_7, t_rappcontr.B5_8, t_rappcontr.B5_9, t_rappcontr.B5_10, t_rappcontr.B5_11, t_rappcontr.B5_12, t_rappcontr.B5_13, t_rappcontr.B6_1, t_rappcontr.B6_2, t_rappcontr.B6_3, t_rappcontr.B7, t_rappcontr.B1_4, 
                         t_rappcontr.B2_4, t_rappcontr.B6_4, t_rappcontr.B6_5, t_rappcontr.AcquaEsercizio1, t_rappcontr.AcquaEsercizio2, t_rappcontr.AcquaEsercizioIniziale1, t_rappcontr.AcquaEsercizioIniziale2, t_rappcontr.AcquaEsercizioFinale1, 
                         t_rappcontr.AcquaEsercizioFinale2, t_rappcontr.AcquaEsercizioConsumoTotale1, t_rappcontr.AcquaEsercizioConsumoTotale2, t_rappcontr.AcquaProdotto1, t_rappcontr.AcquaProdotto2, t_rappcontr.AcquaEsercizioProdotto1, 
                         t_rappcontr.AcquaEsercizioProdotto2, t_rappcontr.AcquaConsumata1, t_rappcontr.AcquaConsumata2, t_rappcontr.AcquaUM1, t_rappcontr.AcquaUM2, t_rappcontr.AcquaCIT1, t_rappcontr.AcquaCIT2, t_rappcontr.AcquaAcs1, 
                         t_rappcontr.AcquaAcs2, t_rappcontr.AcquaAa1, t_rappcontr.AcquaAa2, t_rappcontr.Combustibile1, t_rappcontr.Combustibile2, t_rappcontr.CombUM1, t_rappcontr.CombUM2, t_rappcontr.CombEsercizio1, 
                         t_rappcontr.CombEsercizio2, t_rappcontr.CombAcquisti1, t_rappcontr.CombAcquisti2, t_rappcontr.CombIniziale1, t_rappcontr.CombIniziale2, t_rappcontr.CombFinale1, t_rappcontr.CombFinale2, t_rappcontr.CombConsumo1, 
                         t_rappcontr.CombConsumo2, t_rappcontr.ElettricoEsercizio1, t_rappcontr.ElettricoEsercizio2, t_rappcontr.ElettricoIniziale1, t_rappcontr.ElettricoIniziale2, t_rappcontr.ElettricoFinale1, t_rappcontr.ElettricoFinale2, 
                         t_rappcontr.ElettricoConsumo1, t_rappcontr.ElettricoConsumo2, macchine.IdMarca, marche.Descrizione AS Marca, macchine.Modello, macchine.MATRICOLA AS Matricola, t_rappcontr.temp_fumi, t_rappcontr.Temp_Amb,
                        t_rappcontr.O2, t_rappcontr.Co2, t_rappcontr.Bacharach, t_rappcontr.CO, t_rappcontr.RenConPotNom, t_rappcontr.Perd_cal_sens, t_rappcontr.Temp_Mandata, t_rappcontr.osservazioni, t_rappcontr.raccomandazioni, 
                         t_rappcontr.prescrizioni, t_rappcontr.NomeTecnico, t_rappcontr.TipoInt, t_rappcontr.funzionamento, t_rappcontr.AutoDichiaraz, t_rappcontr.DurezzaAcqua, t_rappcontr.TrattamentoDurezzainRiscaldamento, t_rappcontr.TrattamentoDurezzaAcs, 
                         t_rappcontr.TrattamentoDurezzainRiscaldamentoFiltraz, t_rappcontr.TrattamentoDurezzainRiscaldamentoAddolc, t_rappcontr.TrattamentoDurezzainRiscaldamentoCondiz, t_rappcontr.TrattamentodurezzaACSFiltr, 
                         t_rappcontr.TrattamentodurezzaACSAddolc, t_rappcontr.TrattamentodurezzaACSCondiz, macchine.NrAppGruppoTermico, macchine.DataInstApp, macchine.COD_COMB, macchine.NumGenCal, combusti_1.DESC_COMB, combusti.Refrigerante, 
                         macchine.ClimatizzazioneInvernale, macchine.GruppoTermicoGT, macchine.ClimaRecuperoCalore, macchine.ClimaFiammaDiretta, macchine.ClimaMotoreElettrico, macchine.ClimaNrCircuiti, macchine.PotTerm, 
                         macchine.PotTermUtile, macchine.IDGruppoTermico, date_format(macchine.scadenzamanutenzione, '%d/%m/%Y') AS scadenzamanutenzione, date_format(macchine.scadenzaanalisi, '%d/%m/%Y') AS scadenzaanalisi, macchine.tipo_B, macchine.tipo_C, macchine.tiraggioNat, macchine.tiraggioFor, macchine.legale, 
                         macchine.Desc_Dest, macchine.prdAcquaCalda, macchine.contributo2data AS ScadenzaBollino, date_format(macchine.SCAD_CONTR, '%d/%m/%Y') AS ScadenzaContratto, date_format(t_rappcontr.DataInterv, '%d/%m/%Y') AS DataInterv, t_rappcontr.DalleOre, t_rappcontr.AlleOre, t_rappcontr.ModuloTermico, 
                         t_rappcontr.Check1, t_rappcontr.Check2, t_rappcontr.Check3, t_rappcontr.Check4, date_format(t_rappcontr.ScadenzaManutenzione, '%d/%m/%Y') AS DataProssimaManutenzione, t_rappcontr.VerificaRendMinDiLegge, t_rappcontr.VerificaCO, 
                         t_rappcontr.PotenzaAssorbita, t_rappcontr.TUFluido, t_rappcontr.TBUAria, t_rappcontr.TILEsterno, t_rappcontr.TULEsterno, t_rappcontr.TILMacchina, t_rappcontr.TULMacchina, t_rappcontr.DataInserimento, 
                         t_rappcontr.TipoPortataCombustibile, t_rappcontr.TermoregolazioneDistribuzione, t_rappcontr.TermoregolazioneUnitaContabilizzate, t_rappcontr.TermoregolazioneContabilizzazione, t_rappcontr.TermoregolazioneValvole, 
                         t_rappcontr.TermoregolazioneAltriSistemi, t_rappcontr.TermoregolazioneFunzionamento, t_rappcontr.IDGUID, t_rappcontr.Analizzatore, t_rappcontr.datataraturaanalizzatore, t_rappcontr.IsolamentoReteDistribuzione, 
                   t_rappcontr.IstruzioniManutenzione, t_rappcontr.Scia, t_rappcontr.DocArt284, t_rappcontr.PraticaInail, t_rappcontr.VerificaBacharach, t_rappcontr.CoFumiSecchi, t_rappcontr.PortataCombustibile, t_rappcontr.ProvaEseguita, 
                         t_rappcontr.ClimaSurriscaldamento, t_rappcontr.ClimaSottoraffreddamento, t_rappcontr.ClimaTCondensa, t_rappcontr.ClimaTEvaporazione, t_rappcontr.ClimaTIngLatoEst, t_rappcontr.ClimaTUscLatoEst, 
                         t_rappcontr.ClimaTIngLatoUtente, t_rappcontr.ClimaTUscLatoUtente, t_rappcontr.ClimaNumeroCircuito, t_rappcontr.RendimentoMinimoDiLegge, t_rappcontr.Prima_acc, t_rappcontr.Manutenzione, t_rappcontr.Int_garanzia, 
                         t_rappcontr.Int_FuoriGar, t_rappcontr.Analisi_Comb, macchine.RFISPROVA, macchine.RFIS_SCALI, macchine.TipoManutenzione, macchine.condensazione, macchine.tiposcadenza, macchine.GruppoTermico, 
                         macchine.PotTermCentrale, macchine.StatoImpianto, macchine.Sincronizzato, macchine.GasInserito, macchine.FunzionamentoStagno, macchine.Web, macchine.MotoreEndotermico, macchine.combMotoreEndotermico, macchine.combFiammaDiretta, macchine.Anno, macchine.DataInstApp,
                       macchine.Ripartenza, macchine.lat, macchine.lon, macchine.Destinazione FROM            dati_ditta RIGHT OUTER JOIN
                         t_rappcontr ON dati_ditta.IDditta = t_rappcontr.IDditta RIGHT OUTER JOIN
                         combusti RIGHT OUTER JOIN
                         t_comuni t_comuni_1 RIGHT OUTER JOIN
                         macchine LEFT OUTER JOIN
                         marche ON macchine.IdMarca = marche.IdMarca ON t_comuni_1.IdComune = macchine.ResponsabileComune LEFT OUTER JOIN
                         t_comuni ON macchine.idComune = t_comuni.IdComune ON combusti.CODICE = macchine.COD_COMB LEFT OUTER JOIN
                         combusti combusti_1 ON macchine.COD_COMB = combusti_1.CODICE ON t_rappcontr.idApparecchio = macchine.IdMacchine where macchine.IdMacchine={0}";


        /// <summary>
        /// Writes the date, deadline, start and end times and technician of one local report.
        /// Returns false for id 0 or a SQLite error.
        /// </summary>
        public bool SetDatiControllo(int id, DateTime dataControllo, DateTime scadenzaControllo, DateTime oraInizio, DateTime oraFine, string tecnico)
        {
            try
            {
                // Local ids start from 1, so 0 stands for an unsaved or unknown report and is
                // rejected before the database is opened.
                if (id == 0) return false;

                // Every method opens and closes its own connection to Utenti.db in the app's
                // personal folder. The second argument makes SQLite-net store DateTime values as
                // ticks.
                using (var conn = new SQLite.SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db"), true))
                {
                    // Dates and times are written as text through FormatHelper, in the same form
                    // that AfterLoad later normalises.
                    conn.Query<RapportoControllo>(
                    "UPDATE RapportoControllo SET DataInterv=?, ScadenzaManutenzione=?, DalleOre=?, AlleOre=?, NomeTecnico=? WHERE id=?",
                    new object[]
                        {
                            FormatHelper.FormatDate(dataControllo), FormatHelper.FormatDate(scadenzaControllo),
                            FormatHelper.FormatTime(oraInizio), FormatHelper.FormatTime(oraFine), tecnico, id
                        });

                    return true;
                }

            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Marks the report as both changed and already sent. The flags are stored as the text '1'.
        /// </summary>
        public bool SetModificatoSincronizzato(int id)
        {
            try
            {
                if (id == 0) return false;

                using (var conn = new SQLite.SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<RapportoControllo>(
                    "UPDATE RapportoControllo SET Modificato='1', Sincronizzato='1' where id=?",
                    new object[] { id });

                    return true;
                }

            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }

        }
        /// <summary>
        /// Marks the report as changed but not yet sent, so it stays pending.
        /// </summary>
        public bool SetModificatoNonSincronizzato(int id)
        {
            try
            {
                if (id == 0) return false;

                using (var conn = new SQLite.SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Query<RapportoControllo>(
                    "UPDATE RapportoControllo SET Modificato='1', Sincronizzato='0' where id=?",
                    new object[] { id });

                    return true;
                }

            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }

        }
        /// <summary>
        /// Returns the changed reports for one system. A SQLite error returns null, not an empty
        /// list, so callers must check for null.
        /// </summary>
        public List<RapportoControllo> ControllaRapportoModificato(string Id)
        {
            try
            {
                using (var conn = new SQLite.SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db"), true))
                {
                    // Modificato is compared with the text '1', as written by the two flag setters
                    // above.
                    var listUserComplete = conn.Query<RapportoControllo>("Select * from RapportoControllo where modificato='1' and  IdMacchine=?", new object[] { Id });
                    return listUserComplete;
                }

            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }

        }

        /// <summary>
        /// Builds the list of systems from the local table, with town and client names added from
        /// the local town and client tables.
        /// </summary>
        public List<ImpiantoListItem> GetDisplayList()
        {
            var impianti = new List<ImpiantoListItem>();

            try
            {
                using (var conn = new SQLite.SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db"), true))
                {
                    // The aliases map columns onto ImpiantoListItem property names. RFISPROVA is
                    // shown as ClimaMatricola. A renamed property needs its alias changed here.
                    var sql = @"
                        SELECT  Id, IdRapporto AS RapportoId, IdMacchine AS MacchinaId, Marca, Modello, Sincronizzato,
                                Modificato, TipoManutenzione, GruppoTermico, Matricola, RFISPROVA as ClimaMatricola, 
                                CodiceCliente AS ImpiantoCodice, Targa AS ImpiantoTarga, ScadenzaManutenzione,
                                ScadenzaAnalisi, ScadenzaBollino, ScadenzaContratto, IndirizzoUbicazione As IndirizzoVia, 
                                NumeroUbicazione  As IndirizzoNumeroCivico, IdComune As IndirizzoComuneId, IdCliente As ClienteId
                        FROM    RapportoControllo";

                    // A null result is turned into an empty list, so callers always receive a
                    // list.
                    impianti = conn.Query<ImpiantoListItem>(sql) ?? new List<ImpiantoListItem>();

                    var t_comuni = new LeggiComuni();
                    var t_rubrica = new LeggiCliente();

                    // With no rows, the town and client lookups are skipped.
                    if (!impianti.Any())
                    {
                        return impianti;
                    }

                    for (int i = 0; i < impianti.Count; i++)
                    {
                        ImpiantoListItem item = impianti[i];

                        // Each lookup has its own try, so a failing town or client read leaves
                        // that name empty instead of dropping the row or the list.
                        try
                        {
                            // A missing or non-numeric town id parses to 0 and is skipped.
                            int.TryParse(item.IndirizzoComuneId, out int comuneId);
                            if (comuneId != 0)
                            {
                                var Comune = t_comuni.GetById(comuneId);
                                if (Comune != null)
                                {
                                    item.IndirizzoComuneNome = Comune.Descrizione;
                                    item.IndirizzoComuneProvincia = Comune.Prov; 
                                    item.IndirizzoComuneCap = Comune.Cap;
                                }
                            }
                        }
                        catch
                        {
                        }

                        try
                        {
                            // As with the town, a client id of 0 or a non-numeric one leaves
                            // ClienteRagioneSociale unset.
                            int.TryParse(item.ClienteId, out int clienteId);
                            if (clienteId != 0)
                            {
                                var cliente = t_rubrica.GetById(clienteId);
                                if (cliente != null)
                                {
                                    item.ClienteRagioneSociale = cliente.Rag_Soc;
                                }
                            }
                        }
                        catch
                        {
                        }

                        // Correggi i formati date
                        item.ScadenzaAnalisi = ParseHelper.CorreggiFormatoData(item.ScadenzaAnalisi);
                        item.ScadenzaContratto = ParseHelper.CorreggiFormatoData(item.ScadenzaContratto);
                        item.ScadenzaManutenzione = ParseHelper.CorreggiFormatoData(item.ScadenzaManutenzione);

                        // The bollino is shown as MM/yyyy. For example, a value that parses to
                        // March 2024 shows as "03/2024". An unparseable one shows as "".
                        item.ScadenzaBollino = MacchinaHelper
                            .ParseDateBollino(item.ScadenzaBollino, out _)?.ToString("MM/yyyy") ?? "";
                    }

                    return impianti;
                }

            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                // On a SQLite error, whatever was already loaded is returned, possibly an empty
                // list.
                return impianti;
            }
        }

        /// <summary>
        /// Returns every local row as stored, without AfterLoad. A SQLite error returns an empty
        /// list.
        /// </summary>
        public List<RapportoControllo> GetList()
        {
            List<RapportoControllo> rapport = new List<RapportoControllo>();

            try
            {
                using (var conn = new SQLite.SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db"), true))
                {
                    var listUserComplete = conn.Query<RapportoControllo>("Select * from RapportoControllo") ?? new List<RapportoControllo>();

                    return listUserComplete;
                }

            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return rapport;
            }
        }

        /// <summary>
        /// Returns the entity's own Id on success and 0 on a SQLite error. The count of updated
        /// rows is not checked.
        /// </summary>
        public int Update(RapportoControllo app)
        {
            try
            {
                using (var conn = new SQLite.SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Update(app);
                    int idCliente = app.Id;
                    return idCliente;
                }

            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Builds one UPDATE over the chosen deadline columns. Only fields whose Update flag is set
        /// are touched. Returns false for a null request, a zero MacchinaId, no selected field, or
        /// a SQLite error.
        /// </summary>
        public bool UpdateScadenze(ViewModels.Forms.Models.MacchinaAggiornaScadenzeRequest request)
        {
            try
            {
                if (request == null) return false;
                if (request.MacchinaId == 0) return false;

                var updates = new Dictionary<string, string>();

                if (request.UpdateDataScadenzaAnalisi)
                {
                    // Dates are stored as quoted dd/MM/yyyy text, as SetDatiControllo and the
                    // downloads store them, for example '05/03/2024'. A selected field with no
                    // value is set to SQL NULL.
                    updates.Add("ScadenzaAnalisi", request.DataScadenzaAnalisi.HasValue ? @"'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(FormatHelper.FormatDate(request.DataScadenzaAnalisi.Value)) + @"'" : "NULL");
                }

                if (request.UpdateDataScadenzaBollino)
                {
                    // The bollino deadline is the exception: with no value it becomes an empty
                    // string, not NULL. Its text comes from MacchinaHelper.FormatDataBollino, not
                    // from FormatDate like the other deadlines.
                    updates.Add("ScadenzaBollino", request.DataScadenzaBollino.HasValue ? @"'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(MacchinaHelper.FormatDataBollino(request.DataScadenzaBollino)) + @"'" : "''");
                }

                if (request.UpdateDataScadenzaContratto)
                {
                    updates.Add("ScadenzaContratto", request.DataScadenzaContratto.HasValue ? @"'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(FormatHelper.FormatDate(request.DataScadenzaContratto.Value)) + @"'" : "NULL");
                }

                if (request.UpdateDataScadenzaManutenzione)
                {
                    updates.Add("ScadenzaManutenzione", request.DataScadenzaManutenzione.HasValue ? @"'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(FormatHelper.FormatDate(request.DataScadenzaManutenzione.Value)) + @"'" : "NULL");
                }

                // Nothing was selected, so the database is left untouched.
                if (!updates.Any())
                {
                    return false;
                }

                // Each entry becomes "Column=value". For example: ScadenzaAnalisi='05/03/2024',
                // ScadenzaBollino=''.
                var campi = updates.ToList().Select(x => x.Key + @"=" + x.Value);

                int id = 0;
                var query = "UPDATE RapportoControllo SET " + string.Join(", ", campi) + " WHERE ";

                // With UpdateGruppo, every local row that shares the system's IDGruppoTermico
                // receives the same deadlines, not only this system.
                if (request.UpdateGruppo)
                {
                    // A system with no local row or a non-numeric group id yields 0. The update
                    // then targets rows whose IDGruppoTermico is 0.
                    id = GetIdGruppoByIdMacchina(request.MacchinaId);

                    query += @" IDGruppoTermico=?";
                }
                else
                {
                    id = request.MacchinaId;

                    query += @" IdMacchine=?";
                }

                using (var conn = new SQLite.SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db"), true))
                {
                    // Query is used to run the UPDATE, and its empty result is discarded. True
                    // means the statement ran, not that any row matched.
                    conn.Query<RapportoControllo>(query, new object[] { id });

                    return true;
                }

            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads the group id from the first local row of the system. Returns 0 when there is no
        /// row, the value is not a number, or SQLite fails.
        /// </summary>
        public int GetIdGruppoByIdMacchina(int idMacchina)
        {
            int result = 0;
            try
            {
                using (var conn = new SQLite.SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db"), true))
                {
                    var listUserComplete = " SELECT  IDGruppoTermico FROM RapportoControllo WHERE IdMacchine=?";
                    // The id is passed as text because IdMacchine is filled from server JSON as a
                    // string. Other lookups by IdMacchine in this class do the same.
                    var tecnico = conn.Query<RapportoControllo>(listUserComplete, new object[] { idMacchina.ToString() }).FirstOrDefault();

                    int.TryParse(tecnico?.IDGruppoTermico, out result);

                    return result;
                }

            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return result;
            }
        }

        /// <summary>
        /// Returns app.Id as it stands after the insert, or 0 on a SQLite error.
        /// </summary>
        public int Insert(RapportoControllo app)
        {
            try
            {
                using (var conn = new SQLite.SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db"), true))
                {
                    conn.Insert(app);
                    return app.Id;
                }

            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Returns true only when the server row for this system hashes to the given value. An
        /// empty or failed server read returns false, the same as a mismatch.
        /// </summary>
        public bool CheckHashMd5(int idMacchina, string hashMd5)
        {
            // The connection is set up again before each server read. This method depends on it
            // having run.
            new ConfiguraMobile().Riattiva(false);

            ArrayList macchine = ua.leggiRigheServer(GetQueryMacchina(idMacchina));
            if (macchine == null || macchine.Count < 1) return false;
            JObject macchina = macchine[0] as JObject;
            // The hash must be built exactly as in LeggiGruppoTermico: the same query and the same
            // JObject.ToString() output. Otherwise equal data will compare as different.
            return (hashMd5 == Helpers.Md5Helper.CalcolaHash(macchina.ToString()));
        }

        public string GetQueryMacchina(int id)
        {
            // The id is an int, so its text is only digits and an optional minus sign. The escape
            // leaves it unchanged. For example, 42 gives "where macchine.IdMacchine=42".
            return string.Format(QueryMacchina, MySql.Data.MySqlClient.MySqlHelper.EscapeString(id.ToString()));
        }

        /// <summary>
        /// Downloads one system with its latest report join and writes it to the local table. It
        /// inserts when no local row exists for the IdMacchine, otherwise it updates. It returns
        /// false only when the server returns no row.
        /// </summary>
        public bool LeggiGruppoTermico(int idMacchina)
        {
            new ConfiguraMobile().Riattiva(false);

            string query = GetQueryMacchina(idMacchina);
            ArrayList macchine = ua.leggiRigheServer(query);
            if (macchine == null || macchine.Count < 1) return false;
            JObject macchina = macchine[0] as JObject;
            var rapport = new RapportoControllo();

            // The hash covers the whole server row serialised as JSON. CheckHashMd5 recomputes it
            // the same way. Adding, removing or renaming a column in QueryMacchina changes every
            // hash, so stored ConfrontoMd5 values will stop matching.
            rapport.ConfrontoMd5 = Helpers.Md5Helper.CalcolaHash(macchina.ToString());

            if (macchina["IdMacchine"] != null)
                rapport.IdMacchine = macchina["IdMacchine"].ToString();

            if (macchina["IdCliente"] != null)
                rapport.IdCliente = macchina["IdCliente"].ToString();

            if (macchina["TipoScadenza"] != null)
                rapport.TipoScadenza = macchina["TipoScadenza"].ToString();

            if (macchina["COD_COMB"] != null)
                rapport.COD_COMB = macchina["COD_COMB"].ToString();

            if (macchina["TipoManutenzione"] != null)
                rapport.TipoManutenzione = macchina["TipoManutenzione"].ToString();

            // For TipoManutenzione "3", DESC_COMB and Matricola are filled from the refrigerant
            // and RFIS_SCALI columns instead of the fuel description and serial number. Screens
            // that read these two fields show different data for that type.
            if (rapport.TipoManutenzione == "3")
            {
                if (macchina["Refrigerante"] != null)
                    rapport.DESC_COMB = macchina["Refrigerante"].ToString();

                if (macchina["RFIS_SCALI"] != null)
                    rapport.Matricola = macchina["RFIS_SCALI"].ToString();
            }
            else
            {
                if (macchina["DESC_COMB"] != null)
                    rapport.DESC_COMB = macchina["DESC_COMB"].ToString();

                if (macchina["Matricola"] != null)
                    rapport.Matricola = macchina["Matricola"].ToString();
            }

            if (macchina["IdMarca"] != null)
                rapport.IdMarca = macchina["IdMarca"].ToString();

            if (macchina["Marca"] != null)
                rapport.Marca = macchina["Marca"].ToString();

            if (macchina["Modello"] != null)
                rapport.Modello = macchina["Modello"].ToString();

            if (macchina["RFISPROVA"] != null)
                rapport.RFISPROVA = macchina["RFISPROVA"].ToString();

            if (macchina["Desc_Dest"] != null)
                rapport.Desc_Dest = macchina["Desc_Dest"].ToString();

            if (macchina["ScadenzaContratto"] != null)
                rapport.ScadenzaContratto = macchina["ScadenzaContratto"].ToString();

            if (macchina["prdAcquaCalda"] != null)
                rapport.PrdAcquaCalda = macchina["prdAcquaCalda"].ToString();

            if (macchina["Destinazione"] != null)
                rapport.Destinazione = macchina["Destinazione"].ToString();

            if (macchina["IndirizzoUbicazione"] != null)
                rapport.IndirizzoUbicazione = macchina["IndirizzoUbicazione"].ToString();

            if (macchina["NumeroUbicazione"] != null)
                rapport.NumeroUbicazione = macchina["NumeroUbicazione"].ToString();

            if (macchina["scala"] != null)
                rapport.Scala = macchina["scala"].ToString();

            if (macchina["Piano"] != null)
                rapport.Piano = macchina["Piano"].ToString();

            if (macchina["INTERNO"] != null)
                rapport.Interno = macchina["INTERNO"].ToString();

            if (macchina["TipoAnagrafica"] != null)
                rapport.TipoAnagrafica = macchina["TipoAnagrafica"].ToString();

            if (macchina["legale"] != null)
                rapport.legale = macchina["legale"].ToString();

            if (macchina["CodiceCliente"] != null)
                rapport.CodiceCliente = macchina["CodiceCliente"].ToString();

            if (macchina["Anno"] != null)
                rapport.Anno = macchina["Anno"].ToString();

            if (macchina["DataInstApp"] != null)
                rapport.DataInstallazione = macchina["DataInstApp"].ToString();

            if (macchina["NumGenCal"] != null)
                rapport.NumGenCal = macchina["NumGenCal"].ToString();

            if (macchina["tiraggioNat"] != null)
                rapport.tiraggioNat = macchina["tiraggioNat"].ToString();

            if (macchina["tiraggioFor"] != null)
                rapport.tiraggioFor = macchina["tiraggioFor"].ToString();

            if (macchina["PotTerm"] != null)
                rapport.PotTerm = macchina["PotTerm"].ToString();

            if (macchina["PotTermUtile"] != null)
                rapport.PotTermUtile = macchina["PotTermUtile"].ToString();

            if (macchina["LocaleInstallazione"] != null)
                rapport.LocaleInstallazione = macchina["LocaleInstallazione"].ToString();

            if (macchina["DataInstApp"] != null)
                rapport.DataInstApp = macchina["DataInstApp"].ToString();

            if (macchina["idComune"] != null)
                rapport.IdComune = macchina["idComune"].ToString();

            if (macchina["ComuneInstallazione"] != null)
                rapport.ComuneInstallazione = macchina["ComuneInstallazione"].ToString();

            if (macchina["CapInstallazione"] != null)
                rapport.CapInstallazione = macchina["CapInstallazione"].ToString();

            if (macchina["ProvInstallazione"] != null)
                rapport.ProvInstallazione = macchina["ProvInstallazione"].ToString();

            if (macchina["scadenzamanutenzione"] != null)
                rapport.ScadenzaManutenzione = macchina["scadenzamanutenzione"].ToString();

            if (macchina["scadenzaanalisi"] != null)
                rapport.ScadenzaAnalisi = macchina["scadenzaanalisi"].ToString();

            if (macchina["condensazione"] != null)
                rapport.condensazione = macchina["condensazione"].ToString();

            if (macchina["ScadenzaBollino"] != null)
                rapport.ScadenzaBollino = macchina["ScadenzaBollino"].ToString();

            if (macchina["IDGruppoTermico"] != null)
                rapport.IDGruppoTermico = macchina["IDGruppoTermico"].ToString();

            if (macchina["GruppoTermico"] != null)
                rapport.GruppoTermico = macchina["GruppoTermico"].ToString();

            // The server value is parsed as a nullable double and formatted back, so the local
            // text follows FormatHelper's number format. The client download at the matching line
            // stores the raw text instead.
            if (macchina["PotTermCentraleUtile"] != null)
                rapport.PotTermCentraleUtile = FormatHelper.FormatDouble(Parser.ParseNullableDouble(UtilityArchivi.ValoreItaliano(macchina["PotTermCentraleUtile"].ToString())));

            if (macchina["NrAppGruppoTermico"] != null)
                rapport.NrAppGruppoTermico = macchina["NrAppGruppoTermico"].ToString();

            if (macchina["ResponsabileCognome"] != null)
                rapport.ResponsabileCognome = macchina["ResponsabileCognome"].ToString();

            if (macchina["ResponsabileNome"] != null)
                rapport.ResponsabileNome = macchina["ResponsabileNome"].ToString();

            if (macchina["ResponsabileVia"] != null)
                rapport.ResponsabileVia = macchina["ResponsabileVia"].ToString();

            if (macchina["ResponsabileNumero"] != null)
                rapport.ResponsabileNumero = macchina["ResponsabileNumero"].ToString();

            if (macchina["ResponsabileComune"] != null)
                rapport.ResponsabileComune = macchina["ResponsabileComune"].ToString();

            if (macchina["ResponsabileCodFis"] != null)
                rapport.ResponsabileCodFis = macchina["ResponsabileCodFis"].ToString();

            if (macchina["ResponsabileTelefono"] != null)
                rapport.ResponsabileTelefono = macchina["ResponsabileTelefono"].ToString();

            if (macchina["ResponsabileComuneDescrizione"] != null)
                rapport.ResponsabileComuneDescrizione = macchina["ResponsabileComuneDescrizione"].ToString();

            if (macchina["Luogo"] != null)
                rapport.Luogo = macchina["Luogo"].ToString();

            if (macchina["DataInserimento"] != null)
                rapport.DataInserimento = macchina["DataInserimento"].ToString();

            if (macchina["PDR"] != null)
                rapport.PDR = macchina["PDR"].ToString();

            if (macchina["Web"] != null)
                rapport.Web = macchina["Web"].ToString();

            if (macchina["ResponsabileRagSoc"] != null)
                rapport.ResponsabileRagioneSociale = macchina["ResponsabileRagSoc"].ToString();

            if (macchina["ResponsabilePartitaIva"] != null)
                rapport.ResponsabilePartitaIva = macchina["ResponsabilePartitaIva"].ToString();

            if (macchina["GruppoTermicoGT"] != null)
                rapport.GruppoTermicoGT = macchina["GruppoTermicoGT"].ToString();

            if (macchina["ClimatizzazioneInvernale"] != null)
                rapport.ClimatizzazioneInvernale = macchina["ClimatizzazioneInvernale"].ToString();

            if (macchina["ClimaRecuperoCalore"] != null)
                rapport.ClimaRecuperoCalore = macchina["ClimaRecuperoCalore"].ToString();

            if (macchina["ClimaFiammaDiretta"] != null)
                rapport.ClimaFiammaDiretta = macchina["ClimaFiammaDiretta"].ToString();

            if (macchina["ClimaMotoreElettrico"] != null)
                rapport.ClimaMotoreElettrico = macchina["ClimaMotoreElettrico"].ToString();

            if (macchina["ClimaNrCircuiti"] != null)
                rapport.ClimaNrCircuiti = macchina["ClimaNrCircuiti"].ToString();

            if (macchina["Palazzo"] != null)
                rapport.Palazzo = macchina["Palazzo"].ToString();

            if (macchina["Foglio"] != null)
                rapport.Foglio = macchina["Foglio"].ToString();

            if (macchina["Particella"] != null)
                rapport.Particella = macchina["Particella"].ToString();

            if (macchina["Subalterno"] != null)
                rapport.Subalterno = macchina["Subalterno"].ToString();

            if (macchina["POD"] != null)
                rapport.POD = macchina["POD"].ToString();

            if (macchina["Sezione"] != null)
                rapport.Sezione = macchina["Sezione"].ToString();

            if (macchina["Targa"] != null)
                rapport.Targa = macchina["Targa"].ToString();

            if (macchina["MotoreEndotermico"] != null)
                rapport.MotoreEndotermico = macchina["MotoreEndotermico"].ToString();

            if (macchina["combMotoreEndotermico"] != null)
                rapport.combMotoreEndotermico = macchina["combMotoreEndotermico"].ToString();

            if (macchina["combFiammaDiretta"] != null)
                rapport.combFiammaDiretta = macchina["combFiammaDiretta"].ToString();

            if (macchina["Ripartenza"] != null)
                rapport.Ripartenza = macchina["Ripartenza"].ToString();

            if (macchina["lat"] != null)
                rapport.lat = UtilityArchivi.ValoreItaliano(macchina["lat"].ToString());

            if (macchina["lon"] != null)
                rapport.lon = UtilityArchivi.ValoreItaliano(macchina["lon"].ToString());

            if (macchina["RendimentoMinimoDiLegge"] != null)
                rapport.RendimentoMinimodiLegge = UtilityArchivi.ValoreItaliano(macchina["RendimentoMinimoDiLegge"].ToString());

            if (macchina["idRapporto"] != null)
                rapport.idRapporto = macchina["idRapporto"].ToString();

            if (macchina["prot"] != null)
                rapport.Prot = macchina["prot"].ToString();

            if (macchina["DataInterv"] != null)
                rapport.DataInterv = macchina["DataInterv"].ToString();

            if (macchina["DalleOre"] != null)
                rapport.DalleOre = macchina["DalleOre"].ToString();

            if (macchina["AlleOre"] != null)
                rapport.AlleOre = macchina["AlleOre"].ToString();

            if (macchina["Prima_acc"] != null)
                rapport.Prima_acc = macchina["Prima_acc"].ToString();

            if (macchina["Manutenzione"] != null)
                rapport.Manutenzione = macchina["Manutenzione"].ToString();

            if (macchina["Int_garanzia"] != null)
                rapport.Int_garanzia = macchina["Int_garanzia"].ToString();

            if (macchina["Int_FuoriGar"] != null)
                rapport.Int_FuoriGar = macchina["Int_FuoriGar"].ToString();

            if (macchina["Analisi_Comb"] != null)
                rapport.Analisi_Comb = macchina["Analisi_Comb"].ToString();

            // The B fields are read without a null check. JObject returns null for a missing key,
            // and ToString would then throw. Every key read here must therefore stay in the SELECT
            // list. A SQL NULL arrives as a JSON null value, and its ToString gives an empty
            // string.
            rapport.B1_1 = macchina["B1_1"].ToString();
            rapport.B1_2 = macchina["B1_2"].ToString();
            rapport.B1_3 = macchina["B1_3"].ToString();
            rapport.B1_4 = macchina["B1_4"].ToString();
            rapport.B2_1 = macchina["B2_1"].ToString();
            rapport.B2_2 = macchina["B2_2"].ToString();
            rapport.B2_3 = macchina["B2_3"].ToString();
            rapport.B2_4 = macchina["B2_4"].ToString();
            rapport.B3_1 = macchina["B3_1"].ToString();
            rapport.B3_2 = macchina["B3_2"].ToString();
            rapport.B3_3 = macchina["B3_3"].ToString();
            rapport.B3_4 = macchina["B3_4"].ToString();
            rapport.B3_5 = macchina["B3_5"].ToString();
            rapport.B3_6 = macchina["B3_6"].ToString();
            rapport.B4_1 = macchina["B4_1"].ToString();
            rapport.B4_2 = macchina["B4_2"].ToString();
            rapport.B4_3 = macchina["B4_3"].ToString();
            rapport.B4_4 = macchina["B4_4"].ToString();
            rapport.B5_1 = macchina["B5_1"].ToString();
            rapport.B5_2 = macchina["B5_2"].ToString();
            rapport.B5_3 = macchina["B5_3"].ToString();
            rapport.B5_4 = macchina["B5_4"].ToString();
            rapport.B5_5 = macchina["B5_5"].ToString();
            rapport.B5_6 = macchina["B5_6"].ToString();
            rapport.B5_7 = macchina["B5_7"].ToString();
            rapport.B5_8 = macchina["B5_8"].ToString();
            rapport.B5_9 = macchina["B5_9"].ToString();
            rapport.B5_10 = macchina["B5_10"].ToString();
            rapport.B5_11 = macchina["B5_11"].ToString();
            rapport.B5_12 = macchina["B5_12"].ToString();
            rapport.B5_13 = macchina["B5_13"].ToString();
            rapport.B6_1 = macchina["B6_1"].ToString();
            rapport.B6_2 = macchina["B6_2"].ToString();
            rapport.B6_3 = macchina["B6_3"].ToString();
            rapport.B6_4 = macchina["B6_4"].ToString();
            rapport.B6_5 = macchina["B6_5"].ToString();
            rapport.B7 = macchina["B7"].ToString();

            if (macchina["temp_fumi"] != null)
                rapport.temp_fumi = UtilityArchivi.ValoreItaliano(macchina["temp_fumi"].ToString());

            if (macchina["Temp_Amb"] != null)
                rapport.Temp_Amb = UtilityArchivi.ValoreItaliano(macchina["Temp_Amb"].ToString());

            if (macchina["O2"] != null)
                rapport.O2 = UtilityArchivi.ValoreItaliano(macchina["O2"].ToString());

            if (macchina["Co2"] != null)
                rapport.Co2 = UtilityArchivi.ValoreItaliano(macchina["Co2"].ToString());

            if (macchina["Bacharach"] != null)
                rapport.Bacharach = macchina["Bacharach"].ToString();

            if (macchina["CO"] != null)
                rapport.CO = macchina["CO"].ToString();

            if (macchina["RenConPotNom"] != null)
                rapport.RenConPotNom = UtilityArchivi.ValoreItaliano(macchina["RenConPotNom"].ToString());

            if (macchina["Perd_cal_sens"] != null)
                rapport.Perd_cal_sens = UtilityArchivi.ValoreItaliano(macchina["Perd_cal_sens"].ToString());

            if (macchina["Temp_Mandata"] != null)
                rapport.Temp_Mandata = macchina["Temp_Mandata"].ToString();

            if (macchina["osservazioni"] != null)
                rapport.osservazioni = macchina["osservazioni"].ToString();

            if (macchina["raccomandazioni"] != null)
                rapport.raccomandazioni = macchina["raccomandazioni"].ToString();

            if (macchina["prescrizioni"] != null)
                rapport.prescrizioni = macchina["prescrizioni"].ToString();

            if (macchina["NomeTecnico"] != null)
                rapport.NomeTecnico = macchina["NomeTecnico"].ToString();

            if (macchina["TipoInt"] != null)
                rapport.TipoInt = macchina["TipoInt"].ToString();

            if (macchina["funzionamento"] != null)
                rapport.funzionamento = macchina["funzionamento"].ToString();

            if (macchina["AutoDichiaraz"] != null)
                rapport.AutoDichiaraz = macchina["AutoDichiaraz"].ToString();

            if (macchina["IDditta"] != null)
                rapport.IDditta = macchina["IDditta"].ToString();

            if (macchina["FunzionamentoStagno"] != null)
                rapport.FunzionamentoStagno = macchina["FunzionamentoStagno"].ToString();

            if (macchina["tipo_B"] != null)
                rapport.tipo_B = macchina["tipo_B"].ToString();

            if (macchina["tipo_C"] != null)
                rapport.tipo_C = macchina["tipo_C"].ToString();

            if (macchina["Bollino"] != null)
                rapport.Bollino = macchina["Bollino"].ToString();

            if (macchina["DurezzaAcqua"] != null)
                rapport.DurezzaAcqua = macchina["DurezzaAcqua"].ToString();

            if (macchina["TrattamentoDurezzainRiscaldamento"] != null)
                rapport.TrattamentoDurezzainRiscaldamento = macchina["TrattamentoDurezzainRiscaldamento"].ToString();

            if (macchina["TrattamentoDurezzaAcs"] != null)
                rapport.TrattamentodurezzaACS = macchina["TrattamentoDurezzaAcs"].ToString();

            if (macchina["ModuloTermico"] != null)
                rapport.ModuloTermico = macchina["ModuloTermico"].ToString();

            if (macchina["Check1"] != null)
                rapport.Check1 = macchina["Check1"].ToString();

            if (macchina["Check2"] != null)
                rapport.Check2 = macchina["Check2"].ToString();

            if (macchina["Check3"] != null)
                rapport.Check3 = macchina["Check3"].ToString();

            if (macchina["Check4"] != null)
                rapport.Check4 = macchina["Check4"].ToString();

            if (macchina["DataProssimaManutenzione"] != null)
                rapport.DataProssimaManutenzione = macchina["DataProssimaManutenzione"].ToString();

            if (macchina["ProvaEseguita"] != null)
                rapport.ProvaEseguita = macchina["ProvaEseguita"].ToString();

            if (macchina["ClimaSurriscaldamento"] != null)
                rapport.ClimaSurriscaldamento = UtilityArchivi.ValoreItaliano(macchina["ClimaSurriscaldamento"].ToString());

            if (macchina["ClimaSottoraffreddamento"] != null)
                rapport.ClimaSottoraffreddamento = UtilityArchivi.ValoreItaliano(macchina["ClimaSottoraffreddamento"].ToString());

            if (macchina["ClimaTCondensa"] != null)
                rapport.ClimaTCondensa = UtilityArchivi.ValoreItaliano(macchina["ClimaTCondensa"].ToString());

            if (macchina["ClimaTEvaporazione"] != null)
                rapport.ClimaTEvaporazione = UtilityArchivi.ValoreItaliano(macchina["ClimaTEvaporazione"].ToString());

            if (macchina["ClimaTIngLatoEst"] != null)
                rapport.ClimaTIngLatoEst = UtilityArchivi.ValoreItaliano(macchina["ClimaTIngLatoEst"].ToString());

            if (macchina["ClimaTUscLatoEst"] != null)
                rapport.ClimaTUscLatoEst = UtilityArchivi.ValoreItaliano(macchina["ClimaTUscLatoEst"].ToString());

            if (macchina["ClimaTIngLatoUtente"] != null)
                rapport.ClimaTIngLatoUtente = UtilityArchivi.ValoreItaliano(macchina["ClimaTIngLatoUtente"].ToString());

            if (macchina["ClimaTUscLatoUtente"] != null)
                rapport.ClimaTUscLatoUtente = UtilityArchivi.ValoreItaliano(macchina["ClimaTUscLatoUtente"].ToString());

            if (macchina["ClimaNumeroCircuito"] != null)
                rapport.ClimaNumeroCircuito = macchina["ClimaNumeroCircuito"].ToString();

            if (macchina["TermoregolazioneDistribuzione"] != null)
                rapport.TermoregolazioneDistribuzione = macchina["TermoregolazioneDistribuzione"].ToString();

            if (macchina["TermoregolazioneUnitaContabilizzate"] != null)
                rapport.TermoregolazioneUnitaContabilizzate = macchina["TermoregolazioneUnitaContabilizzate"].ToString();

            if (macchina["TermoregolazioneContabilizzazione"] != null)
                rapport.TermoregolazioneContabilizzazione = macchina["TermoregolazioneContabilizzazione"].ToString();

            if (macchina["TermoregolazioneValvole"] != null)
                rapport.TermoregolazioneValvole = macchina["TermoregolazioneValvole"].ToString();

            if (macchina["TermoregolazioneAltriSistemi"] != null)
                rapport.TermoregolazioneAltriSistemi = macchina["TermoregolazioneAltriSistemi"].ToString();

            if (macchina["TermoregolazioneFunzionamento"] != null)
                rapport.TermoregolazioneFunzionamento = macchina["TermoregolazioneFunzionamento"].ToString();

            if (macchina["TrattamentoDurezzainRiscaldamentoFiltraz"] != null)
                rapport.TrattamentoDurezzainRiscaldamentoFiltraz = macchina["TrattamentoDurezzainRiscaldamentoFiltraz"].ToString();

            if (macchina["TrattamentoDurezzainRiscaldamentoAddolc"] != null)
                rapport.TrattamentoDurezzainRiscaldamentoAddolc = macchina["TrattamentoDurezzainRiscaldamentoAddolc"].ToString();

            if (macchina["TrattamentoDurezzainRiscaldamentoCondiz"] != null)
                rapport.TrattamentoDurezzainRiscaldamentoCondiz = macchina["TrattamentoDurezzainRiscaldamentoCondiz"].ToString();

            if (macchina["TrattamentodurezzaACSFiltr"] != null)
                rapport.TrattamentodurezzaACSFiltr = macchina["TrattamentodurezzaACSFiltr"].ToString();

            if (macchina["TrattamentodurezzaACSAddolc"] != null)
                rapport.TrattamentodurezzaACSAddolc = macchina["TrattamentodurezzaACSAddolc"].ToString();

            if (macchina["TrattamentodurezzaACSCondiz"] != null)
                rapport.TrattamentodurezzaACSCondiz = macchina["TrattamentodurezzaACSCondiz"].ToString();

            if (macchina["TipoPortataCombustibile"] != null)
                rapport.TipoPortataCombustibile = macchina["TipoPortataCombustibile"].ToString();

            if (macchina["CoFumiSecchi"] != null)
                rapport.CoFumiSecchi = macchina["CoFumiSecchi"].ToString();

            if (macchina["PortataCombustibile"] != null)
                rapport.PortataCombustibile = UtilityArchivi.ValoreItaliano(macchina["PortataCombustibile"].ToString());

            if (macchina["AcquaEsercizio1"] != null)
                rapport.AcquaEsercizio1 = macchina["AcquaEsercizio1"].ToString();

            if (macchina["AcquaEsercizio2"] != null)
                rapport.AcquaEsercizio2 = macchina["AcquaEsercizio2"].ToString();

            if (macchina["AcquaEsercizioIniziale1"] != null)
                rapport.AcquaEsercizioIniziale1 = macchina["AcquaEsercizioIniziale1"].ToString();

            if (macchina["AcquaEsercizioIniziale2"] != null)
                rapport.AcquaEsercizioIniziale2 = macchina["AcquaEsercizioIniziale2"].ToString();

            if (macchina["AcquaEsercizioFinale1"] != null)
                rapport.AcquaEsercizioFinale1 = macchina["AcquaEsercizioFinale1"].ToString();

            if (macchina["AcquaEsercizioFinale2"] != null)
                rapport.AcquaEsercizioFinale2 = macchina["AcquaEsercizioFinale2"].ToString();

            if (macchina["AcquaEsercizioConsumoTotale1"] != null)
                rapport.AcquaEsercizioConsumoTotale1 = macchina["AcquaEsercizioConsumoTotale1"].ToString();

            if (macchina["AcquaEsercizioConsumoTotale2"] != null)
                rapport.AcquaEsercizioConsumoTotale2 = macchina["AcquaEsercizioConsumoTotale2"].ToString();

            if (macchina["AcquaProdotto1"] != null)
                rapport.AcquaProdotto1 = macchina["AcquaProdotto1"].ToString();

            if (macchina["AcquaProdotto2"] != null)
                rapport.AcquaProdotto2 = macchina["AcquaProdotto2"].ToString();

            if (macchina["AcquaEsercizioProdotto1"] != null)
                rapport.AcquaEsercizioProdotto1 = macchina["AcquaEsercizioProdotto1"].ToString();

            if (macchina["AcquaEsercizioProdotto2"] != null)
                rapport.AcquaEsercizioProdotto2 = macchina["AcquaEsercizioProdotto2"].ToString();

            if (macchina["AcquaConsumata1"] != null)
                rapport.AcquaConsumata1 = macchina["AcquaConsumata1"].ToString();

            if (macchina["AcquaConsumata2"] != null)
                rapport.AcquaConsumata2 = macchina["AcquaConsumata2"].ToString();

            if (macchina["AcquaUM1"] != null)
                rapport.AcquaUM1 = macchina["AcquaUM1"].ToString();

            if (macchina["AcquaUM2"] != null)
                rapport.AcquaUM2 = macchina["AcquaUM2"].ToString();

            if (macchina["AcquaCIT1"] != null)
                rapport.AcquaCIT1 = macchina["AcquaCIT1"].ToString();

            if (macchina["AcquaCIT2"] != null)
                rapport.AcquaCIT2 = macchina["AcquaCIT2"].ToString();

            if (macchina["AcquaAcs1"] != null)
                rapport.AcquaAcs1 = macchina["AcquaAcs1"].ToString();

            if (macchina["AcquaAcs2"] != null)
                rapport.AcquaAcs2 = macchina["AcquaAcs2"].ToString();

            if (macchina["AcquaAa1"] != null)
                rapport.AcquaAa1 = macchina["AcquaAa1"].ToString();

            if (macchina["AcquaAa2"] != null)
                rapport.AcquaAa2 = macchina["AcquaAa2"].ToString();

            if (macchina["Combustibile1"] != null)
                rapport.Combustibile1 = macchina["Combustibile1"].ToString();

            if (macchina["Combustibile2"] != null)
                rapport.Combustibile2 = macchina["Combustibile2"].ToString();

            if (macchina["CombUM1"] != null)
                rapport.CombUM1 = macchina["CombUM1"].ToString();

            if (macchina["CombUM2"] != null)
                rapport.CombUM2 = macchina["CombUM2"].ToString();

            if (macchina["CombEsercizio1"] != null)
                rapport.CombEsercizio1 = macchina["CombEsercizio1"].ToString();

            if (macchina["CombEsercizio2"] != null)
                rapport.CombEsercizio2 = macchina["CombEsercizio2"].ToString();

            if (macchina["CombAcquisti1"] != null)
                rapport.CombAcquisti1 = macchina["CombAcquisti1"].ToString();

            if (macchina["CombAcquisti2"] != null)
                rapport.CombAcquisti2 = macchina["CombAcquisti2"].ToString();

            if (macchina["CombIniziale1"] != null)
                rapport.CombIniziale1 = macchina["CombIniziale1"].ToString();

            if (macchina["CombIniziale2"] != null)
                rapport.CombIniziale2 = macchina["CombIniziale2"].ToString();

            if (macchina["CombFinale1"] != null)
                rapport.CombFinale1 = macchina["CombFinale1"].ToString();

            if (macchina["CombFinale2"] != null)
                rapport.CombFinale2 = macchina["CombFinale2"].ToString();

            if (macchina["CombConsumo1"] != null)
                rapport.CombConsumo1 = macchina["CombConsumo1"].ToString();

            if (macchina["CombConsumo2"] != null)
                rapport.CombConsumo2 = macchina["CombConsumo2"].ToString();

            if (macchina["ElettricoEsercizio1"] != null)
                rapport.ElettricoEsercizio1 = macchina["ElettricoEsercizio1"].ToString();

            if (macchina["ElettricoEsercizio2"] != null)
                rapport.ElettricoEsercizio2 = macchina["ElettricoEsercizio2"].ToString();

            if (macchina["ElettricoIniziale1"] != null)
                rapport.ElettricoIniziale1 = macchina["ElettricoIniziale1"].ToString();

            if (macchina["ElettricoIniziale2"] != null)
                rapport.ElettricoIniziale2 = macchina["ElettricoIniziale2"].ToString();

            if (macchina["ElettricoFinale1"] != null)
                rapport.ElettricoFinale1 = macchina["ElettricoFinale1"].ToString();

            if (macchina["ElettricoFinale2"] != null)
                rapport.ElettricoFinale2 = macchina["ElettricoFinale2"].ToString();

            if (macchina["ElettricoConsumo1"] != null)
                rapport.ElettricoConsumo1 = macchina["ElettricoConsumo1"].ToString();

            if (macchina["ElettricoConsumo2"] != null)
                rapport.ElettricoConsumo2 = macchina["ElettricoConsumo2"].ToString();

            if (macchina["VerificaRendMinDiLegge"] != null)
                rapport.VerificaRendMinDiLegge = macchina["VerificaRendMinDiLegge"].ToString();

            if (macchina["VerificaCO"] != null)
                rapport.VerificaCO = macchina["VerificaCO"].ToString();

            if (macchina["VerificaBacharach"] != null)
                rapport.VerificaBacharach = macchina["VerificaBacharach"].ToString();

            if (macchina["PotenzaAssorbita"] != null)
                rapport.PotenzaAssorbita = UtilityArchivi.ValoreItaliano(macchina["PotenzaAssorbita"].ToString());

            if (macchina["TUFluido"] != null)
                rapport.TUFluido = UtilityArchivi.ValoreItaliano(macchina["TUFluido"].ToString());

            if (macchina["TBUAria"] != null)
                rapport.TBUAria = UtilityArchivi.ValoreItaliano(macchina["TBUAria"].ToString());

            if (macchina["TILEsterno"] != null)
                rapport.TILEsterno = UtilityArchivi.ValoreItaliano(macchina["TILEsterno"].ToString());

            if (macchina["TULEsterno"] != null)
                rapport.TULEsterno = UtilityArchivi.ValoreItaliano(macchina["TULEsterno"].ToString());

            if (macchina["TILMacchina"] != null)
                rapport.TILMacchina = UtilityArchivi.ValoreItaliano(macchina["TILMacchina"].ToString());

            if (macchina["TULMacchina"] != null)
                rapport.TULMacchina = UtilityArchivi.ValoreItaliano(macchina["TULMacchina"].ToString());

            if (macchina["IDGUID"] != null)
                rapport.IDGUID = macchina["IDGUID"].ToString();

            // The upsert is keyed on IdMacchine. A non-numeric IdMacchine parses to 0 and is
            // looked up as "0".
            var rapportEsistente = GetByIdMacchina(Parser.ParseInt32(rapport.IdMacchine, 0));

            if (rapportEsistente == null)
            {
                Insert(rapport);
            }
            else
            {
                // The update is keyed on the local Id, so the new row takes the existing one's.
                rapport.Id = rapportEsistente.Id;
                Update(rapport);
            }
            return true;
        }

        /// <summary>
        /// Downloads all valid systems of one client and writes each one locally, unless a local
        /// copy exists that is not marked Elaborato "N".
        /// </summary>
        public bool LeggiImpiantoCliente(int id)
        {
            // The connection setup runs before the server read, as in the other download methods.
            new ConfiguraMobile().Riattiva(false);

            // This flag is reset for every server row in the loop, so after the loop it holds only
            // the last row's value.
            bool NonAggiornare = false;
            //                solo quelle valide
            var sql =
                @"SELECT        macchine.IdMacchine, macchine.IdCliente, macchine.idComune, t_rappcontr.IDditta, macchine.CodiceCliente, macchine.Targa, t_rappcontr.prot, t_rappcontr.Bollino, macchine.POD, macchine.PDR,
                         macchine.PotTermCentraleUtile, t_comuni.Descrizione AS ComuneInstallazione, t_comuni.prov AS ProvInstallazione, t_comuni.cap1 AS CapInstallazione, macchine.IndUbicazione AS IndirizzoUbicazione, 
                         macchine.numero AS NumeroUbicazione, macchine.scala, macchine.Piano, macchine.INTERNO, macchine.Palazzo, macchine.LocaleInstallazione, macchine.Foglio, macchine.Particella, macchine.Subalterno, macchine.Sezione, 
                         macchine.ResponsabileCognome, macchine.ResponsabileNome, macchine.ResponsabileVia, macchine.ResponsabileNumero, macchine.ResponsabileComune, macchine.ResponsabileCodFis, macchine.ResponsabileTelefono, 
                         macchine.ResponsabileRagSoc, macchine.ResponsabilePartitaIva, concat_ws('', t_comuni_1.Descrizione, ' (', t_comuni_1.prov, ') ', t_comuni_1.cap1) AS ResponsabileComuneDescrizione, dati_ditta.NOME_DITTA, 
                         dati_ditta.VIA AS VIA_DITTA, dati_ditta.numero AS numero_ditta, dati_ditta.CAP AS CAP_ditta, dati_ditta.SEDE_DITTA_CITTA, dati_ditta.PROVINCIA AS PROVINCIA_DITTA, dati_ditta.TEL_DITTA, dati_ditta.PARTITA_IVA, 
                         macchine.TipoAnagrafica, t_rappcontr.B1_1, t_rappcontr.B1_2, t_rappcontr.B1_3, t_rappcontr.B2_1, t_rappcontr.B2_2, t_rappcontr.B2_3, t_rappcontr.B3_1, t_rappcontr.B3_2, t_rappcontr.B3_3, t_rappcontr.B3_4, 
                         t_rappcontr.B3_5, t_rappcontr.B3_6, t_rappcontr.B4_1, t_rappcontr.B4_2, t_rappcontr.B4_3, t_rappcontr.B4_4, t_rappcontr.B5_1, t_rappcontr.B5_2, t_rappcontr.B5_3, t_rappcontr.B5_4, t_rappcontr.B5_5, t_rappcontr.B5_6, 
                         t_rappcontr.B5_7, t_rappcontr.B5_8, t_rappcontr.B5_9, t_rappcontr.B5_10, t_rappcontr.B5_11, t_rappcontr.B5_12, t_rappcontr.B5_13, t_rappcontr.B6_1, t_rappcontr.B6_2, t_rappcontr.B6_3, t_rappcontr.B7, t_rappcontr.B1_4, 
                         t_rappcontr.B2_4, t_rappcontr.B6_4, t_rappcontr.B6_5, t_rappcontr.AcquaEsercizio1, t_rappcontr.AcquaEsercizio2, t_rappcontr.AcquaEsercizioIniziale1, t_rappcontr.AcquaEsercizioIniziale2, t_rappcontr.AcquaEsercizioFinale1, 
                         t_rappcontr.AcquaEsercizioFinale2, t_rappcontr.AcquaEsercizioConsumoTotale1, t_rappcontr.AcquaEsercizioConsumoTotale2, t_rappcontr.AcquaProdotto1, t_rappcontr.AcquaProdotto2, t_rappcontr.AcquaEsercizioProdotto1, 
                         t_rappcontr.AcquaEsercizioProdotto2, t_rappcontr.AcquaConsumata1, t_rappcontr.AcquaConsumata2, t_rappcontr.AcquaUM1, t_rappcontr.AcquaUM2, t_rappcontr.AcquaCIT1, t_rappcontr.AcquaCIT2, t_rappcontr.AcquaAcs1, 
                         t_rappcontr.AcquaAcs2, t_rappcontr.AcquaAa1, t_rappcontr.AcquaAa2, t_rappcontr.Combustibile1, t_rappcontr.Combustibile2, t_rappcontr.CombUM1, t_rappcontr.CombUM2, t_rappcontr.CombEsercizio1, 
                         t_rappcontr.CombEsercizio2, t_rappcontr.CombAcquisti1, t_rappcontr.CombAcquisti2, t_rappcontr.CombIniziale1, t_rappcontr.CombIniziale2, t_rappcontr.CombFinale1, t_rappcontr.CombFinale2, t_rappcontr.CombConsumo1, 
                         t_rappcontr.CombConsumo2, t_rappcontr.ElettricoEsercizio1, t_rappcontr.ElettricoEsercizio2, t_rappcontr.ElettricoIniziale1, t_rappcontr.ElettricoIniziale2, t_rappcontr.ElettricoFinale1, t_rappcontr.ElettricoFinale2, 
                         t_rappcontr.ElettricoConsumo1, t_rappcontr.ElettricoConsumo2, macchine.IdMarca, marche.Descrizione AS Marca, macchine.Modello, macchine.MATRICOLA AS Matricola, t_rappcontr.temp_fumi, t_rappcontr.Temp_Amb,
                        t_rappcontr.O2, t_rappcontr.Co2, t_rappcontr.Bacharach, t_rappcontr.CO, t_rappcontr.RenConPotNom, t_rappcontr.Perd_cal_sens, t_rappcontr.Temp_Mandata, t_rappcontr.osservazioni, t_rappcontr.raccomandazioni, 
                         t_rappcontr.prescrizioni, t_rappcontr.NomeTecnico, t_rappcontr.TipoInt, t_rappcontr.funzionamento, t_rappcontr.DurezzaAcqua, t_rappcontr.TrattamentoDurezzainRiscaldamento, t_rappcontr.TrattamentoDurezzaAcs, 
                         t_rappcontr.TrattamentoDurezzaInRiscaldamentoFiltraz, t_rappcontr.TrattamentoDurezzaInRiscaldamentoAddolc, t_rappcontr.TrattamentoDurezzaInRiscaldamentoCondiz, t_rappcontr.TrattamentoDurezzaAcsFiltr, 
                         t_rappcontr.TrattamentoDurezzaAcsAddolc, t_rappcontr.TrattamentoDurezzaAcsCondiz, macchine.NrAppGruppoTermico, macchine.DataInstApp, macchine.COD_COMB, combusti_1.DESC_COMB, combusti.Refrigerante, 
                         macchine.ClimatizzazioneInvernale, macchine.GruppoTermicoGT, macchine.ClimaRecuperoCalore, macchine.ClimaFiammaDiretta, macchine.ClimaMotoreElettrico, macchine.ClimaNrCircuiti, macchine.PotTerm, 
                         macchine.PotTermUtile, macchine.IDGruppoTermico, date_format(macchine.scadenzamanutenzione, '%d/%m/%Y') AS scadenzamanutenzione, date_format(macchine.scadenzaanalisi, '%d/%m/%Y') AS scadenzaanalisi, macchine.tipo_B, macchine.tipo_C, macchine.tiraggioNat, macchine.tiraggioFor, macchine.legale, 
                         macchine.idbruciatore, macchine.prdAcquaCalda, macchine.contributo2data AS ScadenzaBollino, date_format(macchine.SCAD_CONTR, '%d/%m/%Y') AS ScadenzaContratto, date_format(t_rappcontr.DataInterv, '%d/%m/%Y') AS DataInterv, t_rappcontr.DalleOre, t_rappcontr.AlleOre, t_rappcontr.ModuloTermico, 
                         t_rappcontr.Check1, t_rappcontr.Check2, t_rappcontr.Check3, t_rappcontr.Check4,  date_format(t_rappcontr.ScadenzaManutenzione, '%d/%m/%Y') AS DataProssimaManutenzione, t_rappcontr.VerificaRendMinDiLegge, t_rappcontr.VerificaCO, 
                         t_rappcontr.PotenzaAssorbita, t_rappcontr.TUFluido, t_rappcontr.TBUAria, t_rappcontr.TILEsterno, t_rappcontr.TULEsterno, t_rappcontr.TILMacchina, t_rappcontr.TULMacchina, t_rappcontr.DataInserimento, 
                         t_rappcontr.TipoPortataCombustibile, t_rappcontr.TermoregolazioneDistribuzione, t_rappcontr.TermoregolazioneUnitaContabilizzate, t_rappcontr.TermoregolazioneContabilizzazione, t_rappcontr.TermoregolazioneValvole, 
                         t_rappcontr.TermoregolazioneAltriSistemi, t_rappcontr.TermoregolazioneFunzionamento, t_rappcontr.IDGUID, t_rappcontr.Analizzatore, t_rappcontr.datataraturaanalizzatore, t_rappcontr.IsolamentoReteDistribuzione, 
                         t_rappcontr.IstruzioniManutenzione, t_rappcontr.Scia, t_rappcontr.DocArt284, t_rappcontr.PraticaInail, t_rappcontr.VerificaBacharach, t_rappcontr.CoFumiSecchi, t_rappcontr.PortataCombustibile, t_rappcontr.ProvaEseguita, 
                         t_rappcontr.ClimaSurriscaldamento, t_rappcontr.ClimaSottoraffreddamento, t_rappcontr.ClimaTCondensa, t_rappcontr.ClimaTEvaporazione, t_rappcontr.ClimaTIngLatoEst, t_rappcontr.ClimaTUscLatoEst, 
                         t_rappcontr.ClimaTIngLatoUtente, t_rappcontr.ClimaTUscLatoUtente, t_rappcontr.ClimaNumeroCircuito, t_rappcontr.RendimentoMinimoDiLegge, t_rappcontr.Prima_acc, t_rappcontr.Manutenzione, t_rappcontr.Int_garanzia, 
                         t_rappcontr.Int_FuoriGar, t_rappcontr.Analisi_Comb, macchine.RFISPROVA, macchine.RFIS_SCALI, macchine.TipoManutenzione, macchine.condensazione, macchine.tiposcadenza, macchine.GruppoTermico, macchine.Destinazione, macchine.Altro, 
                        macchine.descr_altro, macchine.PotTermCentrale, macchine.StatoImpianto, macchine.Sincronizzato, macchine.GasInserito, macchine.CaricamentoCombustibile, macchine.FornCombustibile, macchine.ConsumoCombustibile, 
                        macchine.Web, macchine.MotoreEndotermico, macchine.combMotoreEndotermico, macchine.combFiammaDiretta, macchine.Ripartenza, macchine.lat, macchine.lon
                        FROM            dati_ditta RIGHT OUTER JOIN t_rappcontr ON dati_ditta.IDditta = t_rappcontr.IDditta RIGHT OUTER JOIN combusti RIGHT OUTER JOIN
                         t_comuni t_comuni_1 RIGHT OUTER JOIN macchine LEFT OUTER JOIN marche ON macchine.IdMarca = marche.IdMarca ON t_comuni_1.IdComune = macchine.ResponsabileComune LEFT OUTER JOIN
                         t_comuni ON macchine.idComune = t_comuni.IdComune ON combusti.CODICE = macchine.COD_COMB LEFT OUTER JOIN combusti combusti_1 ON macchine.COD_COMB = combusti_1.CODICE ON t_rappcontr.idApparecchio = macchine.IdMacchine
    where  (UCASE(StatoImpianto) = 'VALIDO') and macchine.IdCliente=" + id.ToString() ;
            ArrayList macchine1 = ua.leggiRigheServer(sql);

            // Every element is cast to JObject. Each server row becomes a separate local
            // RapportoControllo, keyed by IdMacchine.
            foreach (JObject j in macchine1)
            {
                // A missing or non-numeric IdMacchine parses to 0. GetByIdMacchina(0) then looks
                // for a row with IdMacchine "0".
                int id1 = Parser.ParseInt32(j["IdMacchine"]?.ToString() ?? "", 0);
                var rapport = new RapportoControllo();

                //verifico: se lo trovo sul mobile ...
                var rapportEsistente = GetByIdMacchina(id1);
                if (rapportEsistente != null)
                {
                    // A local row whose Elaborato is "N" is deleted here and rebuilt from the
                    // server row below. Any other value leaves the local row as it is, so work
                    // done on the device is not overwritten by this download.
                    if (rapportEsistente.Elaborato == "N")
                    {
                        //prima lo cancello
                        DeleteByIdMacchina(id1);
                        // The name reads the other way round: true means "write this server row
                        // locally" (insert or update below), and false means "skip it".
                        NonAggiornare = true;
                    }
                    else
                    {
                        NonAggiornare = false;
                    }

                }
                else
                {
                    NonAggiornare = true;
                }


                // Everything inside this block runs only for systems that were absent locally or
                // were just deleted because Elaborato was "N".
                if (NonAggiornare == true)
                {
                    if (j["IdMacchine"] != null)
                        rapport.IdMacchine = j["IdMacchine"].ToString();

                    if (j["IdCliente"] != null)
                        rapport.IdCliente = j["IdCliente"].ToString();

                    if (j["COD_COMB"] != null)
                        rapport.COD_COMB = j["COD_COMB"].ToString();

                    if (j["TipoManutenzione"] != null)
                        rapport.TipoManutenzione = j["TipoManutenzione"].ToString();

                    // This has the same rule as in LeggiGruppoTermico. Type "3" takes the
                    // refrigerant and RFIS_SCALI into DESC_COMB and Matricola.
                    if (rapport.TipoManutenzione == "3")
                    {
                        if (j["Refrigerante"] != null)
                            rapport.DESC_COMB = j["Refrigerante"].ToString();

                        if (j["RFIS_SCALI"] != null)
                            rapport.Matricola = j["RFIS_SCALI"].ToString();
                    }
                    else
                    {
                        if (j["DESC_COMB"] != null)
                            rapport.DESC_COMB = j["DESC_COMB"].ToString();

                        if (j["Matricola"] != null)
                            rapport.Matricola = j["Matricola"].ToString();
                    }

                    if (j["IdMarca"] != null)
                        rapport.IdMarca = j["IdMarca"].ToString();

                    if (j["Marca"] != null)
                        rapport.Marca = j["Marca"].ToString();

                    if (j["Modello"] != null)
                        rapport.Modello = j["Modello"].ToString();

                    if (j["RFISPROVA"] != null)
                        rapport.RFISPROVA = j["RFISPROVA"].ToString();

                    if (j["ScadenzaContratto"] != null)
                        rapport.ScadenzaContratto = j["ScadenzaContratto"].ToString();

                    if (j["prdAcquaCalda"] != null)
                        rapport.PrdAcquaCalda = j["prdAcquaCalda"].ToString();

                    if (j["Destinazione"] != null)
                        rapport.Destinazione = j["Destinazione"].ToString();

                    if (j["Altro"] != null)
                        rapport.Altro = j["Altro"].ToString();

                    if (j["descr_altro"] != null)
                        rapport.descr_altro = j["descr_altro"].ToString();

                    if (j["IndirizzoUbicazione"] != null)
                        rapport.IndirizzoUbicazione = j["IndirizzoUbicazione"].ToString();

                    if (j["NumeroUbicazione"] != null)
                        rapport.NumeroUbicazione = j["NumeroUbicazione"].ToString();

                    if (j["scala"] != null)
                        rapport.Scala = j["scala"].ToString();

                    if (j["Piano"] != null)
                        rapport.Piano = j["Piano"].ToString();

                    if (j["INTERNO"] != null)
                        rapport.Interno = j["INTERNO"].ToString();

                    if (j["TipoAnagrafica"] != null)
                        rapport.TipoAnagrafica = j["TipoAnagrafica"].ToString();

                    if (j["legale"] != null)
                        rapport.legale = j["legale"].ToString();

                    if (j["CodiceCliente"] != null)
                        rapport.CodiceCliente = j["CodiceCliente"].ToString();

                    if (j["tiraggioNat"] != null)
                        rapport.tiraggioNat = j["tiraggioNat"].ToString();

                    if (j["tiraggioFor"] != null)
                        rapport.tiraggioFor = j["tiraggioFor"].ToString();

                    if (j["tipo_B"] != null)
                        rapport.tipo_B = j["tipo_B"].ToString();

                    if (j["tipo_C"] != null)
                        rapport.tipo_C = j["tipo_C"].ToString();

                    if (j["PotTerm"] != null)
                        rapport.PotTerm = j["PotTerm"].ToString();

                    if (j["PotTermUtile"] != null)
                        rapport.PotTermUtile = j["PotTermUtile"].ToString();

                    if (j["LocaleInstallazione"] != null)
                        rapport.LocaleInstallazione = j["LocaleInstallazione"].ToString();

                    if (j["DataInstApp"] != null)
                        rapport.DataInstApp = j["DataInstApp"].ToString();

                    if (j["idComune"] != null)
                        rapport.IdComune = j["idComune"].ToString();

                    if (j["ComuneInstallazione"] != null)
                        rapport.ComuneInstallazione = j["ComuneInstallazione"].ToString();

                    if (j["CapInstallazione"] != null)
                        rapport.CapInstallazione = j["CapInstallazione"].ToString();

                    if (j["ProvInstallazione"] != null)
                        rapport.ProvInstallazione = j["ProvInstallazione"].ToString();

                    if (j["scadenzamanutenzione"] != null)
                        rapport.ScadenzaManutenzione = j["scadenzamanutenzione"].ToString();

                    if (j["scadenzaanalisi"] != null)
                        rapport.ScadenzaAnalisi = j["scadenzaanalisi"].ToString();

                    if (j["condensazione"] != null)
                        rapport.condensazione = j["condensazione"].ToString();

                    if (j["idbruciatore"] != null)
                        rapport.idbruciatore = j["idbruciatore"].ToString();

                    if (j["CaricamentoCombustibile"] != null)
                        rapport.CaricamentoCombustibile = j["CaricamentoCombustibile"].ToString();

                    if (j["FornCombustibile"] != null)
                        rapport.FornCombustibile = j["FornCombustibile"].ToString();

                    if (j["ConsumoCombustibile"] != null)
                        rapport.ConsumoCombustibile = j["ConsumoCombustibile"].ToString();

                    if (j["ScadenzaBollino"] != null)
                        rapport.ScadenzaBollino = j["ScadenzaBollino"].ToString();

                    if (j["IDGruppoTermico"] != null)
                        rapport.IDGruppoTermico = j["IDGruppoTermico"].ToString();

                    if (j["GruppoTermico"] != null)
                        rapport.GruppoTermico = j["GruppoTermico"].ToString();

                    // This stores the raw server text, unlike LeggiGruppoTermico, which reformats
                    // it as a double.
                    if (j["PotTermCentraleUtile"] != null)
                        rapport.PotTermCentraleUtile = j["PotTermCentraleUtile"].ToString();

                    if (j["NrAppGruppoTermico"] != null)
                        rapport.NrAppGruppoTermico = j["NrAppGruppoTermico"].ToString();

                    if (j["ResponsabileCognome"] != null)
                        rapport.ResponsabileCognome = j["ResponsabileCognome"].ToString();

                    if (j["ResponsabileNome"] != null)
                        rapport.ResponsabileNome = j["ResponsabileNome"].ToString();

                    if (j["ResponsabileVia"] != null)
                        rapport.ResponsabileVia = j["ResponsabileVia"].ToString();

                    if (j["ResponsabileNumero"] != null)
                        rapport.ResponsabileNumero = j["ResponsabileNumero"].ToString();

                    if (j["ResponsabileComune"] != null)
                        rapport.ResponsabileComune = j["ResponsabileComune"].ToString();

                    if (j["ResponsabileCodFis"] != null)
                        rapport.ResponsabileCodFis = j["ResponsabileCodFis"].ToString();

                    if (j["ResponsabileTelefono"] != null)
                        rapport.ResponsabileTelefono = j["ResponsabileTelefono"].ToString();

                    if (j["ResponsabileComuneDescrizione"] != null)
                        rapport.ResponsabileComuneDescrizione = j["ResponsabileComuneDescrizione"].ToString();

                    if (j["Luogo"] != null)
                        rapport.Luogo = j["Luogo"].ToString();

                    if (j["DataInserimento"] != null)
                        rapport.DataInserimento = j["DataInserimento"].ToString();

                    if (j["PDR"] != null)
                        rapport.PDR = j["PDR"].ToString();

                    if (j["Web"] != null)
                        rapport.Web = j["Web"].ToString();

                    if (j["ResponsabileRagSoc"] != null)
                        rapport.ResponsabileRagioneSociale = j["ResponsabileRagSoc"].ToString();

                    if (j["ResponsabilePartitaIva"] != null)
                        rapport.ResponsabilePartitaIva = j["ResponsabilePartitaIva"].ToString();

                    if (j["GruppoTermicoGT"] != null)
                        rapport.GruppoTermicoGT = j["GruppoTermicoGT"].ToString();

                    if (j["ClimatizzazioneInvernale"] != null)
                        rapport.ClimatizzazioneInvernale = j["ClimatizzazioneInvernale"].ToString();

                    if (j["ClimaRecuperoCalore"] != null)
                        rapport.ClimaRecuperoCalore = j["ClimaRecuperoCalore"].ToString();

                    if (j["ClimaFiammaDiretta"] != null)
                        rapport.ClimaFiammaDiretta = j["ClimaFiammaDiretta"].ToString();

                    if (j["ClimaMotoreElettrico"] != null)
                        rapport.ClimaMotoreElettrico = j["ClimaMotoreElettrico"].ToString();

                    if (j["ClimaNrCircuiti"] != null)
                        rapport.ClimaNrCircuiti = j["ClimaNrCircuiti"].ToString();

                    if (j["Palazzo"] != null)
                        rapport.Palazzo = j["Palazzo"].ToString();

                    if (j["Foglio"] != null)
                        rapport.Foglio = j["Foglio"].ToString();

                    if (j["Particella"] != null)
                        rapport.Particella = j["Particella"].ToString();

                    if (j["Subalterno"] != null)
                        rapport.Subalterno = j["Subalterno"].ToString();

                    if (j["POD"] != null)
                        rapport.POD = j["POD"].ToString();

                    if (j["Sezione"] != null)
                        rapport.Sezione = j["Sezione"].ToString();

                    if (j["Targa"] != null)
                        rapport.Targa = j["Targa"].ToString();

                    if (j["MotoreEndotermico"] != null)
                        rapport.MotoreEndotermico = j["MotoreEndotermico"].ToString();

                    if (j["combMotoreEndotermico"] != null)
                        rapport.combMotoreEndotermico = j["combMotoreEndotermico"].ToString();

                    if (j["combFiammaDiretta"] != null)
                        rapport.combFiammaDiretta = j["combFiammaDiretta"].ToString();

                    if (j["Ripartenza"] != null)
                        rapport.Ripartenza = j["Ripartenza"].ToString();

                    if (j["lat"] != null)
                        rapport.lat = j["lat"].ToString();

                    if (j["lon"] != null)
                        rapport.lon = j["lon"].ToString();

                    if (j["RendimentoMinimoDiLegge"] != null)
                        rapport.RendimentoMinimodiLegge = j["RendimentoMinimoDiLegge"].ToString();

                    if (j["idRapporto"] != null)
                        rapport.idRapporto = j["idRapporto"].ToString();

                    if (j["prot"] != null)
                        rapport.Prot = j["prot"].ToString();

                    if (j["DataInterv"] != null)
                        rapport.DataInterv = j["DataInterv"].ToString();

                    if (j["DalleOre"] != null)
                        rapport.DalleOre = j["DalleOre"].ToString();

                    if (j["AlleOre"] != null)
                        rapport.AlleOre = j["AlleOre"].ToString();

                    if (j["Prima_acc"] != null)
                        rapport.Prima_acc = j["Prima_acc"].ToString();

                    if (j["Manutenzione"] != null)
                        rapport.Manutenzione = j["Manutenzione"].ToString();

                    if (j["Int_garanzia"] != null)
                        rapport.Int_garanzia = j["Int_garanzia"].ToString();

                    if (j["Int_FuoriGar"] != null)
                        rapport.Int_FuoriGar = j["Int_FuoriGar"].ToString();

                    if (j["Analisi_Comb"] != null)
                        rapport.Analisi_Comb = j["Analisi_Comb"].ToString();

                    // These keys are read unguarded as well. Each one must remain a column of the
                    // client query above, or the loop throws for every row.
                    rapport.B1_1 = j["B1_1"].ToString();
                    rapport.B1_2 = j["B1_2"].ToString();
                    rapport.B1_3 = j["B1_3"].ToString();
                    rapport.B2_1 = j["B2_1"].ToString();
                    rapport.B2_2 = j["B2_2"].ToString();
                    rapport.B2_3 = j["B2_3"].ToString();
                    rapport.B3_1 = j["B3_1"].ToString();
                    rapport.B3_2 = j["B3_2"].ToString();
                    rapport.B3_3 = j["B3_3"].ToString();
                    rapport.B3_4 = j["B3_4"].ToString();
                    rapport.B3_5 = j["B3_5"].ToString();
                    rapport.B3_6 = j["B3_6"].ToString();
                    rapport.B4_1 = j["B4_1"].ToString();
                    rapport.B4_2 = j["B4_2"].ToString();
                    rapport.B4_3 = j["B4_3"].ToString();
                    rapport.B4_4 = j["B4_4"].ToString();
                    rapport.B5_1 = j["B5_1"].ToString();
                    rapport.B5_2 = j["B5_2"].ToString();
                    rapport.B5_3 = j["B5_3"].ToString();
                    rapport.B5_4 = j["B5_4"].ToString();
                    rapport.B5_5 = j["B5_5"].ToString();
                    rapport.B5_6 = j["B5_6"].ToString();
                    rapport.B5_7 = j["B5_7"].ToString();
                    rapport.B5_8 = j["B5_8"].ToString();
                    rapport.B5_9 = j["B5_9"].ToString();
                    rapport.B5_10 = j["B5_10"].ToString();
                    rapport.B5_11 = j["B5_11"].ToString();
                    rapport.B5_12 = j["B5_12"].ToString();
                    rapport.B5_13 = j["B5_13"].ToString();
                    rapport.B6_1 = j["B6_1"].ToString();
                    rapport.B6_2 = j["B6_2"].ToString();
                    rapport.B6_3 = j["B6_3"].ToString();
                    rapport.B7 = j["B7"].ToString();

                    if (j["temp_fumi"] != null)
                        rapport.temp_fumi = j["temp_fumi"].ToString();

                    if (j["Temp_Amb"] != null)
                        rapport.Temp_Amb = j["Temp_Amb"].ToString();

                    if (j["O2"] != null)
                        rapport.O2 = j["O2"].ToString();

                    if (j["Co2"] != null)
                        rapport.Co2 = j["Co2"].ToString();

                    if (j["Bacharach"] != null)
                        rapport.Bacharach = j["Bacharach"].ToString();

                    if (j["CO"] != null)
                        rapport.CO = j["CO"].ToString();

                    if (j["RenConPotNom"] != null)
                        rapport.RenConPotNom = j["RenConPotNom"].ToString();

                    if (j["Perd_cal_sens"] != null)
                        rapport.Perd_cal_sens = j["Perd_cal_sens"].ToString();

                    if (j["Temp_Mandata"] != null)
                        rapport.Temp_Mandata = j["Temp_Mandata"].ToString();

                    if (j["osservazioni"] != null)
                        rapport.osservazioni = j["osservazioni"].ToString();

                    if (j["raccomandazioni"] != null)
                        rapport.raccomandazioni = j["raccomandazioni"].ToString();

                    if (j["prescrizioni"] != null)
                        rapport.prescrizioni = j["prescrizioni"].ToString();

                    if (j["NomeTecnico"] != null)
                        rapport.NomeTecnico = j["NomeTecnico"].ToString();

                    if (j["TipoInt"] != null)
                        rapport.TipoInt = j["TipoInt"].ToString();

                    if (j["funzionamento"] != null)
                        rapport.funzionamento = j["funzionamento"].ToString();

                    if (j["IDditta"] != null)
                        rapport.IDditta = j["IDditta"].ToString();

                    if (j["Bollino"] != null)
                        rapport.Bollino = j["Bollino"].ToString();

                    if (j["DurezzaAcqua"] != null)
                        rapport.DurezzaAcqua = j["DurezzaAcqua"].ToString();

                    if (j["TrattamentoDurezzainRiscaldamento"] != null)
                        rapport.TrattamentoDurezzainRiscaldamento = j["TrattamentoDurezzainRiscaldamento"].ToString();

                    if (j["TrattamentoDurezzaAcs"] != null)
                        rapport.TrattamentodurezzaACS = j["TrattamentoDurezzaAcs"].ToString();

                    // B1_4, B2_4 and B6_4 are assigned separately from the other B fields but
                    // follow the same rule: the columns must be present in the SELECT.
                    rapport.B1_4 = j["B1_4"].ToString();
                    rapport.B2_4 = j["B2_4"].ToString();
                    rapport.B6_4 = j["B6_4"].ToString();

                    if (j["ModuloTermico"] != null)
                        rapport.ModuloTermico = j["ModuloTermico"].ToString();

                    if (j["Check1"] != null)
                        rapport.Check1 = j["Check1"].ToString();

                    if (j["Check2"] != null)
                        rapport.Check2 = j["Check2"].ToString();

                    if (j["Check3"] != null)
                        rapport.Check3 = j["Check3"].ToString();

                    if (j["Check4"] != null)
                        rapport.Check4 = j["Check4"].ToString();

                    if (j["DataProssimaManutenzione"] != null)
                        rapport.DataProssimaManutenzione = j["DataProssimaManutenzione"].ToString();

                    // B6_5 is read unguarded too. Its column is in the SELECT list above.
                    rapport.B6_5 = j["B6_5"].ToString();

                    if (j["ProvaEseguita"] != null)
                        rapport.ProvaEseguita = j["ProvaEseguita"].ToString();

                    if (j["ClimaSurriscaldamento"] != null)
                        rapport.ClimaSurriscaldamento = j["ClimaSurriscaldamento"].ToString();

                    if (j["ClimaSottoraffreddamento"] != null)
                        rapport.ClimaSottoraffreddamento = j["ClimaSottoraffreddamento"].ToString();

                    if (j["ClimaTCondensa"] != null)
                        rapport.ClimaTCondensa = j["ClimaTCondensa"].ToString();

                    if (j["ClimaTEvaporazione"] != null)
                        rapport.ClimaTEvaporazione = j["ClimaTEvaporazione"].ToString();

                    if (j["ClimaTIngLatoEst"] != null)
                        rapport.ClimaTIngLatoEst = j["ClimaTIngLatoEst"].ToString();

                    if (j["ClimaTUscLatoEst"] != null)
                        rapport.ClimaTUscLatoEst = j["ClimaTUscLatoEst"].ToString();

                    if (j["ClimaTIngLatoUtente"] != null)
                        rapport.ClimaTIngLatoUtente = j["ClimaTIngLatoUtente"].ToString();

                    if (j["ClimaTUscLatoUtente"] != null)
                        rapport.ClimaTUscLatoUtente = j["ClimaTUscLatoUtente"].ToString();

                    if (j["ClimaNumeroCircuito"] != null)
                        rapport.ClimaNumeroCircuito = j["ClimaNumeroCircuito"].ToString();

                    if (j["TermoregolazioneDistribuzione"] != null)
                        rapport.TermoregolazioneDistribuzione = j["TermoregolazioneDistribuzione"].ToString();

                    if (j["TermoregolazioneUnitaContabilizzate"] != null)
                        rapport.TermoregolazioneUnitaContabilizzate = j["TermoregolazioneUnitaContabilizzate"].ToString();

                    if (j["TermoregolazioneContabilizzazione"] != null)
                        rapport.TermoregolazioneContabilizzazione = j["TermoregolazioneContabilizzazione"].ToString();

                    if (j["TermoregolazioneValvole"] != null)
                        rapport.TermoregolazioneValvole = j["TermoregolazioneValvole"].ToString();

                    if (j["TermoregolazioneAltriSistemi"] != null)
                        rapport.TermoregolazioneAltriSistemi = j["TermoregolazioneAltriSistemi"].ToString();

                    if (j["TermoregolazioneFunzionamento"] != null)
                        rapport.TermoregolazioneFunzionamento = j["TermoregolazioneFunzionamento"].ToString();

                    if (j["TrattamentoDurezzaInRiscaldamentoFiltraz"] != null)
                        rapport.TrattamentoDurezzainRiscaldamentoFiltraz = j["TrattamentoDurezzaInRiscaldamentoFiltraz"].ToString();

                    if (j["TrattamentoDurezzaInRiscaldamentoAddolc"] != null)
                        rapport.TrattamentoDurezzainRiscaldamentoAddolc = j["TrattamentoDurezzaInRiscaldamentoAddolc"].ToString();

                    if (j["TrattamentoDurezzaInRiscaldamentoCondiz"] != null)
                        rapport.TrattamentoDurezzainRiscaldamentoCondiz = j["TrattamentoDurezzaInRiscaldamentoCondiz"].ToString();

                    if (j["TrattamentoDurezzaAcsFiltr"] != null)
                        rapport.TrattamentodurezzaACSFiltr = j["TrattamentoDurezzaAcsFiltr"].ToString();

                    if (j["TrattamentoDurezzaAcsAddolc"] != null)
                        rapport.TrattamentodurezzaACSAddolc = j["TrattamentoDurezzaAcsAddolc"].ToString();

                    if (j["TrattamentoDurezzaAcsCondiz"] != null)
                        rapport.TrattamentodurezzaACSCondiz = j["TrattamentoDurezzaAcsCondiz"].ToString();

                    if (j["TipoPortataCombustibile"] != null)
                        rapport.TipoPortataCombustibile = j["TipoPortataCombustibile"].ToString();

                    if (j["CoFumiSecchi"] != null)
                        rapport.CoFumiSecchi = j["CoFumiSecchi"].ToString();

                    if (j["PortataCombustibile"] != null)
                        rapport.PortataCombustibile = j["PortataCombustibile"].ToString();

                    if (j["AcquaEsercizio1"] != null)
                        rapport.AcquaEsercizio1 = j["AcquaEsercizio1"].ToString();

                    if (j["AcquaEsercizio2"] != null)
                        rapport.AcquaEsercizio2 = j["AcquaEsercizio2"].ToString();

                    if (j["AcquaEsercizioIniziale1"] != null)
                        rapport.AcquaEsercizioIniziale1 = j["AcquaEsercizioIniziale1"].ToString();

                    if (j["AcquaEsercizioIniziale2"] != null)
                        rapport.AcquaEsercizioIniziale2 = j["AcquaEsercizioIniziale2"].ToString();

                    if (j["AcquaEsercizioFinale1"] != null)
                        rapport.AcquaEsercizioFinale1 = j["AcquaEsercizioFinale1"].ToString();

                    if (j["AcquaEsercizioFinale2"] != null)
                        rapport.AcquaEsercizioFinale2 = j["AcquaEsercizioFinale2"].ToString();

                    if (j["AcquaEsercizioConsumoTotale1"] != null)
                        rapport.AcquaEsercizioConsumoTotale1 = j["AcquaEsercizioConsumoTotale1"].ToString();

                    if (j["AcquaEsercizioConsumoTotale2"] != null)
                        rapport.AcquaEsercizioConsumoTotale2 = j["AcquaEsercizioConsumoTotale2"].ToString();

                    if (j["AcquaProdotto1"] != null)
                        rapport.AcquaProdotto1 = j["AcquaProdotto1"].ToString();

                    if (j["AcquaProdotto2"] != null)
                        rapport.AcquaProdotto2 = j["AcquaProdotto2"].ToString();

                    if (j["AcquaEsercizioProdotto1"] != null)
                        rapport.AcquaEsercizioProdotto1 = j["AcquaEsercizioProdotto1"].ToString();

                    if (j["AcquaEsercizioProdotto2"] != null)
                        rapport.AcquaEsercizioProdotto2 = j["AcquaEsercizioProdotto2"].ToString();

                    if (j["AcquaConsumata1"] != null)
                        rapport.AcquaConsumata1 = j["AcquaConsumata1"].ToString();

                    if (j["AcquaConsumata2"] != null)
                        rapport.AcquaConsumata2 = j["AcquaConsumata2"].ToString();

                    if (j["AcquaUM1"] != null)
                        rapport.AcquaUM1 = j["AcquaUM1"].ToString();

                    if (j["AcquaUM2"] != null)
                        rapport.AcquaUM2 = j["AcquaUM2"].ToString();

                    if (j["AcquaCIT1"] != null)
                        rapport.AcquaCIT1 = j["AcquaCIT1"].ToString();

                    if (j["AcquaCIT2"] != null)
                        rapport.AcquaCIT2 = j["AcquaCIT2"].ToString();

                    if (j["AcquaAcs1"] != null)
                        rapport.AcquaAcs1 = j["AcquaAcs1"].ToString();

                    if (j["AcquaAcs2"] != null)
                        rapport.AcquaAcs2 = j["AcquaAcs2"].ToString();

                    if (j["AcquaAa1"] != null)
                        rapport.AcquaAa1 = j["AcquaAa1"].ToString();

                    if (j["AcquaAa2"] != null)
                        rapport.AcquaAa2 = j["AcquaAa2"].ToString();

                    if (j["Combustibile1"] != null)
                        rapport.Combustibile1 = j["Combustibile1"].ToString();

                    if (j["Combustibile2"] != null)
                        rapport.Combustibile2 = j["Combustibile2"].ToString();

                    if (j["CombUM1"] != null)
                        rapport.CombUM1 = j["CombUM1"].ToString();

                    if (j["CombUM2"] != null)
                        rapport.CombUM2 = j["CombUM2"].ToString();

                    if (j["CombEsercizio1"] != null)
                        rapport.CombEsercizio1 = j["CombEsercizio1"].ToString();

                    if (j["CombEsercizio2"] != null)
                        rapport.CombEsercizio2 = j["CombEsercizio2"].ToString();

                    if (j["CombAcquisti1"] != null)
                        rapport.CombAcquisti1 = j["CombAcquisti1"].ToString();

                    if (j["CombAcquisti2"] != null)
                        rapport.CombAcquisti2 = j["CombAcquisti2"].ToString();

                    if (j["CombIniziale1"] != null)
                        rapport.CombIniziale1 = j["CombIniziale1"].ToString();

                    if (j["CombIniziale2"] != null)
                        rapport.CombIniziale2 = j["CombIniziale2"].ToString();

                    if (j["CombFinale1"] != null)
                        rapport.CombFinale1 = j["CombFinale1"].ToString();

                    if (j["CombFinale2"] != null)
                        rapport.CombFinale2 = j["CombFinale2"].ToString();

                    if (j["CombConsumo1"] != null)
                        rapport.CombConsumo1 = j["CombConsumo1"].ToString();

                    if (j["CombConsumo2"] != null)
                        rapport.CombConsumo2 = j["CombConsumo2"].ToString();

                    if (j["ElettricoEsercizio1"] != null)
                        rapport.ElettricoEsercizio1 = j["ElettricoEsercizio1"].ToString();

                    if (j["ElettricoEsercizio2"] != null)
                        rapport.ElettricoEsercizio2 = j["ElettricoEsercizio2"].ToString();

                    if (j["ElettricoIniziale1"] != null)
                        rapport.ElettricoIniziale1 = j["ElettricoIniziale1"].ToString();

                    if (j["ElettricoIniziale2"] != null)
                        rapport.ElettricoIniziale2 = j["ElettricoIniziale2"].ToString();

                    if (j["ElettricoFinale1"] != null)
                        rapport.ElettricoFinale1 = j["ElettricoFinale1"].ToString();

                    if (j["ElettricoFinale2"] != null)
                        rapport.ElettricoFinale2 = j["ElettricoFinale2"].ToString();

                    if (j["ElettricoConsumo1"] != null)
                        rapport.ElettricoConsumo1 = j["ElettricoConsumo1"].ToString();

                    if (j["ElettricoConsumo2"] != null)
                        rapport.ElettricoConsumo2 = j["ElettricoConsumo2"].ToString();

                    if (j["VerificaRendMinDiLegge"] != null)
                        rapport.VerificaRendMinDiLegge = j["VerificaRendMinDiLegge"].ToString();

                    if (j["VerificaCO"] != null)
                        rapport.VerificaCO = j["VerificaCO"].ToString();

                    if (j["VerificaBacharach"] != null)
                        rapport.VerificaBacharach = j["VerificaBacharach"].ToString();

                    if (j["PotenzaAssorbita"] != null)
                        rapport.PotenzaAssorbita = j["PotenzaAssorbita"].ToString();

                    if (j["TUFluido"] != null)
                        rapport.TUFluido = j["TUFluido"].ToString();

                    if (j["TBUAria"] != null)
                        rapport.TBUAria = j["TBUAria"].ToString();

                    if (j["TILEsterno"] != null)
                        rapport.TILEsterno = j["TILEsterno"].ToString();

                    if (j["TULEsterno"] != null)
                        rapport.TULEsterno = j["TULEsterno"].ToString();

                    if (j["TILMacchina"] != null)
                        rapport.TILMacchina = j["TILMacchina"].ToString();

                    if (j["TULMacchina"] != null)
                        rapport.TULMacchina = j["TULMacchina"].ToString();

                    if (j["IDGUID"] != null)
                        rapport.IDGUID = j["IDGUID"].ToString();

                    // The local row was deleted above or never existed, so this lookup normally
                    // finds nothing and the row is inserted. The Update branch is reached only if
                    // a row for this IdMacchine appeared in between.
                    var rapportEsistente1 = GetByIdMacchina(Parser.ParseInt32(rapport.IdMacchine, 0));

                    if (rapportEsistente1 == null)
                    {
                        Insert(rapport);
                    }
                    else
                    {
                        // The update is keyed on the local Id, so the new row takes the existing
                        // one's.
                        rapport.Id = rapportEsistente1.Id;
                        Update(rapport);
                    }

                }
            }
            // Only the decision for the last server row is returned. Earlier rows do not affect
            // it. A client with no valid systems returns false, because the flag keeps its initial
            // value.
            return NonAggiornare;
        }

        /// <summary>
        /// Removes every local row of the system. Id 0 is rejected. The id is passed as text to
        /// match the string IdMacchine.
        /// </summary>
        public bool DeleteByIdMacchina(int id)
        {
            try
            {
                if (id == 0) return false;

                using (var conn = new SQLite.SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db"), true))
                {
                    // Query is used to run the DELETE, and its empty result is discarded.
                    conn.Query<RapportoControllo>("Delete from RapportoControllo where IdMacchine=?",
                        new object[] { id.ToString() });

                    return true;
                }

            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Brings stored values into display form. Dates go through ParseHelper.CorreggiFormatoData
        /// and times through CorreggiFormatoOra. The bollino deadline becomes MM/yyyy.
        /// </summary>
        void AfterLoad(ref RapportoControllo entity)
        {
            // Values already in display form are expected to pass through unchanged. Load paths
            // that skip AfterLoad keep the stored format.
            entity.DataInterv = ParseHelper.CorreggiFormatoData(entity.DataInterv);
            entity.DataProssimaManutenzione = ParseHelper.CorreggiFormatoData(entity.DataProssimaManutenzione);
            entity.ScadenzaAnalisi = ParseHelper.CorreggiFormatoData(entity.ScadenzaAnalisi);
            entity.ScadenzaContratto = ParseHelper.CorreggiFormatoData(entity.ScadenzaContratto);
            entity.ScadenzaManutenzione = ParseHelper.CorreggiFormatoData(entity.ScadenzaManutenzione);
            entity.DataInstApp = ParseHelper.CorreggiFormatoData(entity.DataInstApp);
            // A bollino value that MacchinaHelper cannot parse becomes an empty string. Reading
            // and saving the entity back therefore replaces the stored value with "".
            entity.ScadenzaBollino = MacchinaHelper.ParseDateBollino(entity.ScadenzaBollino, out _)?.ToString("MM/yyyy") ?? "";
            entity.DalleOre = ParseHelper.CorreggiFormatoOra(entity.DalleOre);
            entity.AlleOre = ParseHelper.CorreggiFormatoOra(entity.AlleOre);
            // A technician name of "0" becomes an empty string, so it is not shown as a name.
            entity.NomeTecnico = entity.NomeTecnico != "0" ? entity.NomeTecnico : "";
        }

        /// <summary>
        /// Looks up by the local primary key Id, not by IdMacchine. Returns null when no row is
        /// found or SQLite fails.
        /// </summary>
        public RapportoControllo GetByIdOffline(int id)
        {
            try
            {
                using (var conn = new SQLite.SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db"), true))
                {
                    var entity = conn.Query<RapportoControllo>("Select * from RapportoControllo where Id=?", new object[] { id })?.FirstOrDefault();
                    if (entity == null) return null;
                    AfterLoad(ref entity);
                    return entity;
                }

            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }

        }

        /// <summary>
        /// Returns the first local row for the system after AfterLoad, or null. Callers treat null
        /// as "not on the device", and a SQLite error also gives null.
        /// </summary>
        public RapportoControllo GetByIdMacchina(int idMacchina)
        {
            try
            {
                using (var conn = new SQLite.SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db"), true))
                {
                    var entity = conn.Query<RapportoControllo>("Select * from RapportoControllo where IdMacchine=?", new object[] { idMacchina.ToString() })?.FirstOrDefault();
                    if (entity == null) return null;
                    AfterLoad(ref entity);
                    return entity;
                }

            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                return null;
            }

        }

        /// <summary>
        /// One query runs per id. Ids with no local row are left out, so the result can be shorter
        /// than the input. Rows are returned as stored, without AfterLoad.
        /// </summary>
        public List<RapportoControllo> GetListByIdMacchina(int[] ids)
        {
            List<RapportoControllo> result = new List<RapportoControllo>();

            try
            {
                using (var conn = new SQLite.SQLiteConnection(System.IO.Path.Combine(folder, "Utenti.db"), true))
                {
                    foreach (var id in ids)
                    {
                        var entity = conn.Query<RapportoControllo>("Select * from RapportoControllo where idmacchine=?", new object[] { id })?.FirstOrDefault();
                        if (entity != null) result.Add(entity);
                    }
                }

            }
            catch (SQLite.SQLiteException ex)
            {
                Android.Util.Log.Info("SQLiteEx", ex.Message);
                // On a SQLite error, the rows collected before the failure are returned.
                return result;
            }

            return result;
        }


    }
}
