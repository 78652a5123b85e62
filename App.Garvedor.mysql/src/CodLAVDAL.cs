/*
 * Copies one work-intervention record and its dependent rows from the device's local store to a
 * server by building SQL text, with strings escaped by MySqlHelper.EscapeString.
 * SincronizzaIntervento reads a local Interventi record, parses its string fields into a typed
 * CodLAVDAL, and calls InsCODLAV when IdLavoro is 0 or UpdCODLAV otherwise. After an insert it
 * passes the new server id to the local readers' SetIdInterventoByIdInterventoOffline methods. It
 * then pushes the cash entry, the detail lines, the employee rows and the signature, each in its
 * own try. SetModificatoSincronizzato is called on the local record only when all of these steps
 * report success. The ua field runs every statement, and after an insert its pubId supplies the
 * new key.
 */
using App.Garvedor.Domain;
using App.Garvedor.mysql.Resources.DataHelper;
using AlveRen.GarveDor.Domain.Helpers;
using AlveRen.Parsing;
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;
using SQLite;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
namespace App.Garvedor.mysql
{
    /// <summary>
    /// Holds one CODLAV row as flat properties, and also carries the insert, update and sync logic
    /// that reads and writes them. Each instance creates its own Database and UtilityArchivi
    /// through the field initialisers below.
    /// </summary>
    public class CodLAVDAL
    {
        /// <summary>
        /// Server key of the row. SincronizzaIntervento treats 0 as "not yet on the server" and
        /// inserts. InsCODLAV fills it from ua.pubId after the insert, and UpdCODLAV uses it as the
        /// only WHERE condition.
        /// </summary>
        public int IdLavoro { get; set; }
        /// <summary>
        /// Both ids are doubles here but are cast to int when written, so any fraction is dropped:
        /// 12.9 is sent as 12.
        /// </summary>
        public double IDcliente { get; set; }
        public double IDMACCHINA { get; set; }
        public string numero { get; set; }
        /// <summary>
        /// Required on insert, where a null makes InsCODLAV return false without sending anything.
        /// On update a null is written as NULL.
        /// </summary>
        public DateTime? data { get; set; }
        public string deslav { get; set; }
        public string path_foto { get; set; }
        public int Anomalia { get; set; }
        public string desaltro { get; set; }
        public string TipoMovimento { get; set; }
        public string Operatore { get; set; }
        public int IDAGENDA { get; set; }
        public DateTime? OraData { get; set; }
        public string AnomaliaRiscontrata { get; set; }
        public double? ImportoLavoro { get; set; }
        public string fatturata { get; set; }
        public string SospesoNope { get; set; }
        public string AmPm { get; set; }
        public string Tecnico { get; set; }
        /// <summary>
        /// Concatenated into the SQL as its numeric value, so a byte of 1 becomes the literal 1.
        /// </summary>
        public Byte InterventoSospeso { get; set; }
        public int nrInterventi { get; set; }
        public DateTime? oreI1 { get; set; }
        public DateTime? oreI2 { get; set; }
        public DateTime? oreI3 { get; set; }
        public DateTime? DataI2 { get; set; }
        public DateTime? DataI3 { get; set; }
        public string NrRicevuta { get; set; }
        public DateTime? DataRicevuta { get; set; }
        public double? ImportoRicevuta { get; set; }
        public int IVA { get; set; }
        public DateTime? oreI4 { get; set; }
        public DateTime? OraChiamata { get; set; }
        public DateTime? dataChiamata { get; set; }
        public double? ImportoPasto { get; set; }
        public double? ImportoOreManodopera { get; set; }
        public double? nrKm { get; set; }
        public double? eurokm { get; set; }
        public double? Importokm { get; set; }
        public double? ImportoVarie { get; set; }
        public double? Importochiamata { get; set; }
        /// <summary>
        /// This and the other Boolean fields (Pagato, Sincronizzato, Parcheggio, ZTL) are written
        /// as 1 or 0 by both the insert and the update.
        /// </summary>
        public Boolean fatturare { get; set; }
        public int IDContratto { get; set; }
        public Boolean Pagato { get; set; }
        public DateTime? DataInserimento { get; set; }
        public string TipoContatto { get; set; }
        public Boolean Sincronizzato { get; set; }
        public string TipoIntervento { get; set; }
        public string nrCommessa { get; set; }
        public string TipoCommessa { get; set; }
        public string Numeroriferimento { get; set; }
        public int IdAnnota { get; set; }
        public int IdIvaBollino { get; set; }
        public double? ImportoBollino { get; set; }
        /// <summary>
        /// SincronizzaIntervento always sets this to 1, whatever the local record holds.
        /// </summary>
        public int IdMobile { get; set; }
        public string AnagraficaCliente { get; set; }
        public int IdPAgamento { get; set; }
        /// <summary>
        /// SincronizzaIntervento replaces a parsed value of 0 with 1 before writing.
        /// </summary>
        public int IdDeposito { get; set; }
        public int Idiva { get; set; }
        public string AnagraficaIndirizzo { get; set; }
        public string AnagraficaNumero { get; set; }
        public string AnagraficaCap { get; set; }
        public string AnagraficaComune { get; set; }
        public string AnagraficaProvincia { get; set; }
        public string AnagraficaCodiceFiscale { get; set; }
        public string AnagraficaPartitaIva { get; set; }
        public int ContrattoSiNo { get; set; }
        public int ChiamateIncluse { get; set; }
        public string anagraficaTelefono { get; set; }
        public string anagraficaCellulare { get; set; }
        public int TipoReferente { get; set; }
        public string Referente { get; set; }
        public string Proprietario { get; set; }
        public string Annotazioni { get; set; }
        public double? TotCostiIvaCompresa { get; set; }
        public double? TotRicambiIvaCompresa { get; set; }
        public string TipoAttivitaAltro { get; set; }
        public string Tipo { get; set; }
        public int IdDitta { get; set; }
        public int IdFattura { get; set; }
        public string Prot { get; set; }
        public DateTime? Dataacconto { get; set; }
        public double? Acconto { get; set; }
        public int IdRegistroFgas { get; set; }
        public int TipoAttivita { get; set; }
        public int IdGiornata { get; set; }
        /// <summary>
        /// Coordinates are written with MySqlFormat.GeoCoordinateFormatInfo and the "N" format, the
        /// same format info used to parse them from the local record. The insert wraps them in
        /// quotes, the update writes them bare, and both write NULL when there is no value.
        /// </summary>
        public Decimal? lat { get; set; }
        public Decimal? lon { get; set; }
        public string Informazioni { get; set; }
        /// <summary>
        /// Picks the cash bucket in SincronizzaCassa: 1 is cash, 2 is POS, 3 and 4 are cheque, and
        /// any other value records the row as NON PAGATO with zero income.
        /// </summary>
        public int TipoIncasso { get; set; }
        public Boolean Parcheggio { get; set; }
        public Boolean ZTL { get; set; }
        public int Km { get; set; }
        public string Piano { get; set; }
        public string Interno { get; set; }
        public string Scala { get; set; }
        public int IdCantiere { get; set; }
        public int IdNota { get; set; }
        public DateTime? OraApertura { get; set; }
        public DateTime? OraChiusura { get; set; }
        public DateTime? OraFirma { get; set; }
        public DateTime? StartDate { get; set; }
        public Decimal? latStartDate { get; set; }
        public Decimal? lonStartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public Decimal? latEndDate { get; set; }
        public Decimal? lonEndDate { get; set; }

        /// <summary>
        /// Builds and runs one INSERT for Ins and writes the generated key back into Ins.IdLavoro.
        /// It returns true only when ua.operazioneSuServer reports success and pubId parses as an
        /// int. Any exception, including a null nullable amount read with .Value further down, is
        /// caught and turned into false.
        /// </summary>
        public bool InsCODLAV(ref CodLAVDAL Ins)
        {
            // Runs before anything else, including the early return for a missing date below.
            new ConfiguraMobile().Riattiva(false);
            bool Risposta = false;
            try
            {


                // The two strings grow in step. Each optional column name is appended to CampiIns
                // in the same position as its value in Valori, and every piece ends with a comma.
                // The trailing comma is absorbed because the fixed column list and its values
                // always follow. Moving one block without its partner shifts every later value
                // into the wrong column.
                string CampiIns = "";
                string Valori = "";

                // A null text property is left out of both lists, so the statement never names
                // that column. Example: numero "A1" adds "numero," to CampiIns and "'A1'," to
                // Valori.
                if (Ins.numero != null)
                {
                    CampiIns = CampiIns + "numero,";
                    Valori = Valori + "'" + MySqlHelper.EscapeString(Ins.numero) + "',";
                }
                // The date is the only required optional-style field. Without it the method stops
                // here, before any SQL is built, and reports false.
                if (Ins.data == null)
                {
                    return Risposta = false;
                }
                CampiIns = CampiIns + "data,";
                // Written as date only in yyyy-MM-dd form. The invariant format string keeps the
                // output independent of the device culture.
                Valori = Valori + "'" + Ins.data?.ToString("yyyy-MM-dd") + " ',";
                if (Ins.deslav != null)
                {
                    CampiIns = CampiIns + "deslav,";
                    Valori = Valori + "'" + MySqlHelper.EscapeString(Ins.deslav) + "',";
                }
                if (Ins.path_foto != null)
                {
                    CampiIns = CampiIns + "path_foto,";
                    Valori = Valori + "'" + MySqlHelper.EscapeString(Ins.path_foto) + "',";
                }
                if (Ins.desaltro != null)
                {
                    CampiIns = CampiIns + "desaltro,";
                    Valori = Valori + "'" + MySqlHelper.EscapeString(Ins.desaltro) + "',";
                }
                if (Ins.TipoMovimento != null)
                {
                    CampiIns = CampiIns + "TipoMovimento,";
                    Valori = Valori + "'" + MySqlHelper.EscapeString(Ins.TipoMovimento) + "',";
                }
                if (Ins.Operatore != null)
                {
                    CampiIns = CampiIns + "Operatore,";
                    Valori = Valori + "'" + MySqlHelper.EscapeString(Ins.Operatore) + "',";
                }
                if (Ins.OraData != null)
                {
                    CampiIns = CampiIns + "OraData,";
                    Valori = Valori + "'" + Ins.OraData?.ToString("yyyy-MM-dd") + " ',";
                }
                if (Ins.AnomaliaRiscontrata != null)
                {
                    CampiIns = CampiIns + "AnomaliaRiscontrata,";
                    Valori = Valori + "'" + MySqlHelper.EscapeString(Ins.AnomaliaRiscontrata) + "',";
                }

                if (Ins.fatturata != null)
                {
                    CampiIns = CampiIns + "fatturata,";
                    Valori = Valori + "'" + MySqlHelper.EscapeString(Ins.fatturata) + "',";
                }
                if (Ins.SospesoNope != null)
                {
                    CampiIns = CampiIns + "SospesoNope,";
                    Valori = Valori + "'" + MySqlHelper.EscapeString(Ins.SospesoNope) + "',";
                }
                if (Ins.AmPm != null)
                {
                    CampiIns = CampiIns + "AmPm,";
                    Valori = Valori + "'" + MySqlHelper.EscapeString(Ins.AmPm) + "',";
                }
                if (Ins.Tecnico != null)
                {
                    CampiIns = CampiIns + "Tecnico,";
                    Valori = Valori + "'" + MySqlHelper.EscapeString(Ins.Tecnico) + "',";
                }

                // The intervention time slots keep both date and time as yyyy-MM-dd HH:mm:ss. The
                // time is 24-hour because of HH.
                if (Ins.oreI1 != null)
                {
                    CampiIns = CampiIns + "oreI1,";
                    Valori = Valori + "'" + Ins.oreI1?.ToString("yyyy-MM-dd HH:mm:ss") + "',";
                }


                if (Ins.oreI2 != null)
                {
                    CampiIns = CampiIns + "oreI2,";
                    Valori = Valori + "'" + Ins.oreI2?.ToString("yyyy-MM-dd HH:mm:ss") + "',";
                }


                if (Ins.oreI3 != null)
                {
                    CampiIns = CampiIns + "oreI3,";
                    Valori = Valori + "'" + Ins.oreI3?.ToString("yyyy-MM-dd HH:mm:ss") + "',";
                }
                if (Ins.DataI2 != null)
                {
                    CampiIns = CampiIns + "DataI2,";
                    Valori = Valori + "'" + Ins.DataI2?.ToString("yyyy-MM-dd") + "',";
                }
                if (Ins.DataI3 != null)
                {
                    CampiIns = CampiIns + "DataI3,";
                    Valori = Valori + "'" + Ins.DataI3?.ToString("yyyy-MM-dd") + "',";
                }
                if (Ins.NrRicevuta != null)
                {
                    CampiIns = CampiIns + "NrRicevuta,";
                    Valori = Valori + "'" + MySqlHelper.EscapeString(Ins.NrRicevuta) + "',";
                }
                if (Ins.DataRicevuta != null)
                {
                    CampiIns = CampiIns + "DataRicevuta,";
                    Valori = Valori + "'" + Ins.DataRicevuta?.ToString("yyyy-MM-dd") + " ',";
                }

                if (Ins.oreI4 != null)
                {
                    CampiIns = CampiIns + "oreI4,";
                    Valori = Valori + "'" + Ins.oreI4?.ToString("yyyy-MM-dd HH:mm:ss") + "',";
                }

                if (Ins.OraChiamata != null)
                {
                    CampiIns = CampiIns + "OraChiamata,";
                    Valori = Valori + "'" + Ins.OraChiamata?.ToString("yyyy-MM-dd HH:mm:ss") + "',";
                }


                if (Ins.dataChiamata != null)
                {
                    CampiIns = CampiIns + "dataChiamata,";
                    Valori = Valori + "'" + Ins.dataChiamata?.ToString("yyyy-MM-dd") + "',";
                }


                // On insert this column gets the full timestamp. A null leaves the column out,
                // unlike the update, which writes NULL for it.
                if (Ins.DataInserimento != null)
                {
                    CampiIns = CampiIns + "DataInserimento,";
                    Valori = Valori + "'" + Ins.DataInserimento?.ToString("yyyy-MM-dd HH:mm:ss") + "',";
                }
                if (Ins.TipoContatto != null)
                {
                    CampiIns = CampiIns + "TipoContatto,";
                    Valori = Valori + "'" + MySqlHelper.EscapeString(Ins.TipoContatto) + "',";
                }
                if (Ins.TipoIntervento != null)
                {
                    CampiIns = CampiIns + "TipoIntervento,";
                    Valori = Valori + "'" + MySqlHelper.EscapeString(Ins.TipoIntervento) + "',";
                }
                if (Ins.nrCommessa != null)
                {
                    CampiIns = CampiIns + "nrCommessa,";
                    Valori = Valori + "'" + MySqlHelper.EscapeString(Ins.nrCommessa) + "',";
                }
                if (Ins.TipoCommessa != null)
                {
                    CampiIns = CampiIns + "TipoCommessa,";
                    Valori = Valori + "'" + MySqlHelper.EscapeString(Ins.TipoCommessa) + "',";
                }
                if (Ins.Numeroriferimento != null)
                {
                    CampiIns = CampiIns + "Numeroriferimento,";
                    Valori = Valori + "'" + MySqlHelper.EscapeString(Ins.Numeroriferimento) + "',";
                }

                if (Ins.AnagraficaCliente != null)
                {
                    CampiIns = CampiIns + "AnagraficaCliente,";
                    Valori = Valori + "'" + MySqlHelper.EscapeString(Ins.AnagraficaCliente) + "',";
                }
                if (Ins.AnagraficaIndirizzo != null)
                {
                    CampiIns = CampiIns + "AnagraficaIndirizzo,";
                    Valori = Valori + "'" + MySqlHelper.EscapeString(Ins.AnagraficaIndirizzo) + "',";
                }
                if (Ins.AnagraficaNumero != null)
                {
                    CampiIns = CampiIns + "AnagraficaNumero,";
                    Valori = Valori + "'" + MySqlHelper.EscapeString(Ins.AnagraficaNumero) + "',";
                }
                if (Ins.AnagraficaCap != null)
                {
                    CampiIns = CampiIns + "AnagraficaCap,";
                    Valori = Valori + "'" + MySqlHelper.EscapeString(Ins.AnagraficaCap) + "',";
                }
                if (Ins.AnagraficaComune != null)
                {
                    CampiIns = CampiIns + "AnagraficaComune,";
                    Valori = Valori + "'" + MySqlHelper.EscapeString(Ins.AnagraficaComune) + "',";
                }
                if (Ins.AnagraficaProvincia != null)
                {
                    CampiIns = CampiIns + "AnagraficaProvincia,";
                    Valori = Valori + "'" + MySqlHelper.EscapeString(Ins.AnagraficaProvincia) + "',";
                }
                if (Ins.AnagraficaCodiceFiscale != null)
                {
                    CampiIns = CampiIns + "AnagraficaCodiceFiscale,";
                    Valori = Valori + "'" + MySqlHelper.EscapeString(Ins.AnagraficaCodiceFiscale) + "',";
                }
                if (Ins.AnagraficaPartitaIva != null)
                {
                    CampiIns = CampiIns + "AnagraficaPartitaIva,";
                    Valori = Valori + "'" + MySqlHelper.EscapeString(Ins.AnagraficaPartitaIva) + "',";
                }
                if (Ins.anagraficaTelefono != null)
                {
                    CampiIns = CampiIns + "anagraficaTelefono,";
                    Valori = Valori + "'" + MySqlHelper.EscapeString(Ins.anagraficaTelefono) + "',";
                }
                if (Ins.anagraficaCellulare != null)
                {
                    CampiIns = CampiIns + "anagraficaCellulare,";
                    Valori = Valori + "'" + MySqlHelper.EscapeString(Ins.anagraficaCellulare) + "',";
                }

                if (Ins.Referente != null)
                {
                    CampiIns = CampiIns + "Referente,";
                    Valori = Valori + "'" + MySqlHelper.EscapeString(Ins.Referente) + "',";
                }
                if (Ins.Proprietario != null)
                {
                    CampiIns = CampiIns + "Proprietario,";
                    Valori = Valori + "'" + MySqlHelper.EscapeString(Ins.Proprietario) + "',";
                }
                if (Ins.Annotazioni != null)
                {
                    CampiIns = CampiIns + "Annotazioni,";
                    Valori = Valori + "'" + MySqlHelper.EscapeString(Ins.Annotazioni) + "',";
                }

                if (Ins.TipoAttivitaAltro != null)
                {
                    CampiIns = CampiIns + "TipoAttivitaAltro,";
                    Valori = Valori + "'" + MySqlHelper.EscapeString(Ins.TipoAttivitaAltro) + "',";
                }
                if (Ins.Tipo != null)
                {
                    CampiIns = CampiIns + "Tipo,";
                    Valori = Valori + "'" + MySqlHelper.EscapeString(Ins.Tipo) + "',";
                }


                if (Ins.Prot != null)
                {
                    CampiIns = CampiIns + "Prot,";
                    Valori = Valori + "'" + MySqlHelper.EscapeString(Ins.Prot) + "',";
                }

                if (Ins.Dataacconto != null)
                {
                    CampiIns = CampiIns + "Dataacconto,";
                    Valori = Valori + "'" + Ins.Dataacconto?.ToString("yyyy-MM-dd") + " ',";
                }

                // StartDate and EndDate carry full timestamps. They pair with the
                // latStartDate/lonStartDate and latEndDate/lonEndDate coordinates written in the
                // fixed part.
                if (Ins.StartDate != null)
                {
                    CampiIns = CampiIns + "StartDate,";
                    Valori = Valori + "'" + Ins.StartDate?.ToString("yyyy-MM-dd HH:mm:ss") + "',";
                }

                if (Ins.EndDate != null)
                {
                    CampiIns = CampiIns + "EndDate,";
                    Valori = Valori + "'" + Ins.EndDate?.ToString("yyyy-MM-dd HH:mm:ss") + "',";
                }
                if (Ins.Informazioni != null)
                {
                    CampiIns = CampiIns + "Informazioni,";
                    Valori = Valori + "'" + MySqlHelper.EscapeString(Ins.Informazioni) + "',";
                }

                if (Ins.Piano != null)
                {
                    CampiIns = CampiIns + "Piano,";
                    Valori = Valori + "'" + MySqlHelper.EscapeString(Ins.Piano) + "',";
                }
                if (Ins.Interno != null)
                {
                    CampiIns = CampiIns + "Interno,";
                    Valori = Valori + "'" + MySqlHelper.EscapeString(Ins.Interno) + "',";
                }
                if (Ins.Scala != null)
                {
                    CampiIns = CampiIns + "Scala,";
                    Valori = Valori + "'" + MySqlHelper.EscapeString(Ins.Scala) + "',";
                }

                if (Ins.OraApertura != null)
                {
                    CampiIns = CampiIns + "OraApertura,";
                    Valori = Valori + "'" + Ins.OraApertura?.ToString("yyyy-MM-dd HH:mm:ss") + "',";
                }

                if (Ins.OraChiusura != null)
                {
                    CampiIns = CampiIns + "OraChiusura,";
                    Valori = Valori + "'" + Ins.OraChiusura?.ToString("yyyy-MM-dd HH:mm:ss") + "',";
                }
                if (Ins.OraFirma != null)
                {
                    CampiIns = CampiIns + "OraFirma,";
                    Valori = Valori + "'" + Ins.OraFirma?.ToString("yyyy-MM-dd HH:mm:ss") + "',";
                }

                // The final column list is the optional columns collected above, then the fixed
                // columns from IDMACCHINA to IDcliente. The values appended after "VALUES (" must
                // follow exactly this fixed order. IDcliente is last and has no trailing comma,
                // which closes the list cleanly.
                var ins = " INSERT INTO CODLAV(";
                ins = ins + CampiIns;

                ins = ins + "IDMACCHINA, ";
                ins = ins + "Anomalia, ";

                ins = ins + "IDAGENDA, ";
                ins = ins + "ImportoLavoro, ";
                ins = ins + "InterventoSospeso, ";
                ins = ins + "nrInterventi, ";
                ins = ins + "ImportoRicevuta, ";
                ins = ins + "IVA, ";
                ins = ins + "ImportoPasto, ";
                ins = ins + "ImportoOreManodopera, ";
                ins = ins + "nrKm, ";
                ins = ins + "eurokm, ";
                ins = ins + "Importokm, ";
                ins = ins + "ImportoVarie, ";
                ins = ins + "Importochiamata, ";
                ins = ins + "fatturare, ";
                ins = ins + "IDContratto, ";
                ins = ins + "Pagato, ";
                ins = ins + "Sincronizzato, ";
                ins = ins + "IdAnnota, ";
                ins = ins + "IdIvaBollino, ";
                ins = ins + "ImportoBollino, ";
                ins = ins + "IdMobile, ";
                ins = ins + "IdPAgamento, ";
                ins = ins + "IdDeposito, ";
                ins = ins + "Idiva, ";
                ins = ins + "ContrattoSiNo, ";
                ins = ins + "ChiamateIncluse, ";
                ins = ins + "TipoReferente, ";
                ins = ins + "TotCostiIvaCompresa, ";
                ins = ins + "TotRicambiIvaCompresa, ";
                ins = ins + "IdDitta, ";
                ins = ins + "IdFattura, ";
                ins = ins + "Acconto, ";
                ins = ins + "IdRegistroFgas, ";
                ins = ins + "TipoAttivita, ";
                ins = ins + "IdGiornata, ";
                ins = ins + "lat, ";
                ins = ins + "lon, ";
                ins = ins + "latStartDate, ";
                ins = ins + "lonStartDate, ";
                ins = ins + "latEndDate, ";
                ins = ins + "lonEndDate, ";
                ins = ins + "TipoIncasso, ";
                ins = ins + "Parcheggio, ";
                ins = ins + "ZTL, ";
                ins = ins + "Km, ";
                ins = ins + "IdCantiere, ";
                ins = ins + "IdNota, ";
                ins = ins + "IDcliente ";
                ins = ins + ") VALUES (";
                ins = ins + Valori;
                // Integer fields are concatenated directly. The double ids are cast, so an
                // IDMACCHINA of 7.0 is written as 7.
                ins += (int)Ins.IDMACCHINA + ",";
                ins += Ins.Anomalia + ",";
                ins += Ins.IDAGENDA + ",";
                // Every nullable amount in this fixed part is read with .Value, so each must have
                // a value before the call. SincronizzaIntervento fills them through
                // ParseDoubleOrDefault with a default of 0. The format provider fixes the decimal
                // separator instead of the current culture.
                ins += Ins.ImportoLavoro.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                ins += Ins.InterventoSospeso + ",";
                ins += Ins.nrInterventi + ",";
                ins += Ins.ImportoRicevuta.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                ins += Ins.IVA + ",";
                ins += Ins.ImportoPasto.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                ins += Ins.ImportoOreManodopera.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                ins += Ins.nrKm.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                ins += Ins.eurokm.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                ins += Ins.Importokm.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                ins += Ins.ImportoVarie.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                ins += Ins.Importochiamata.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                // Booleans become 1 or 0. Example: fatturare true and Pagato false give "1," and
                // "0,".
                ins += (Ins.fatturare == true ? 1 : 0) + ",";
                ins += Ins.IDContratto + ",";
                ins += (Ins.Pagato == true ? 1 : 0) + ",";
                ins += (Ins.Sincronizzato == true ? 1 : 0) + ",";
                ins += Ins.IdAnnota + ",";
                ins += Ins.IdIvaBollino + ",";
                ins += Ins.ImportoBollino.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                ins += Ins.IdMobile + ",";
                ins += Ins.IdPAgamento + ",";
                ins += Ins.IdDeposito + ",";
                ins += Ins.Idiva + ",";
                ins += Ins.ContrattoSiNo + ",";
                ins += Ins.ChiamateIncluse + ",";
                ins += Ins.TipoReferente + ",";
                ins += Ins.TotCostiIvaCompresa.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                ins += Ins.TotRicambiIvaCompresa.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                ins += Ins.IdDitta + ",";
                ins += Ins.IdFattura + ",";
                ins += Ins.Acconto.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                ins += Ins.IdRegistroFgas + ",";
                ins += Ins.TipoAttivita + ",";
                ins += Ins.IdGiornata + ",";
                // Each coordinate becomes a quoted number built with GeoCoordinateFormatInfo, or
                // the bare NULL keyword when absent. The surrounding spaces sit outside the
                // quotes, so they do not change the stored value.
                var lat = Ins.lat.HasValue ? " '" + string.Format(MySqlFormat.GeoCoordinateFormatInfo, "{0:N}", Ins.lat.Value) + "' " : "NULL";
                ins += lat + ",";
                var lon = Ins.lon.HasValue ? " '" + string.Format(MySqlFormat.GeoCoordinateFormatInfo, "{0:N}", Ins.lon.Value) + "' " : "NULL";
                ins += lon + ",";
                var latStartDate = Ins.latStartDate.HasValue ? " '" + string.Format(MySqlFormat.GeoCoordinateFormatInfo, "{0:N}", Ins.latStartDate.Value) + "' " : "NULL";
                ins += latStartDate + ",";
                var lonStartDate = Ins.lonStartDate.HasValue ? " '" + string.Format(MySqlFormat.GeoCoordinateFormatInfo, "{0:N}", Ins.lonStartDate.Value) + "' " : "NULL";
                ins += lonStartDate + ",";
                var latEndDate = Ins.latEndDate.HasValue ? " '" + string.Format(MySqlFormat.GeoCoordinateFormatInfo, "{0:N}", Ins.latEndDate.Value) + "' " : "NULL";
                ins += latEndDate + ",";
                var lonEndDate = Ins.lonEndDate.HasValue ? " '" + string.Format(MySqlFormat.GeoCoordinateFormatInfo, "{0:N}", Ins.lonEndDate.Value) + "' " : "NULL";
                ins += lonEndDate + ",";
                ins += Ins.TipoIncasso + ",";
                ins += (Ins.Parcheggio == true ? 1 : 0) + ",";
                ins += (Ins.ZTL == true ? 1 : 0) + ",";
                ins += Ins.Km + ",";
                ins += Ins.IdCantiere + ",";
                ins += Ins.IdNota + ",";
                // The last value has no comma, matching IDcliente as the last column. The closing
                // parenthesis is appended next.
                ins += (int)Ins.IDcliente;
                ins = ins + ")";
                // The boolean result of the server call becomes the method's result. The key of
                // the new row is then read from the same UtilityArchivi instance.
                Risposta = ua.operazioneSuServer(ins);
                // pubId is converted through its string form. If it does not parse as an int,
                // int.Parse throws and the catch turns the result into false.
                Ins.IdLavoro = int.Parse(ua.pubId.ToString());
            }
            catch (Exception)
            {
                // Every failure collapses to false with no detail kept. Callers such as
                // SincronizzaIntervento only see the boolean.
                Risposta = false;
            }
            return Risposta;
        }

        /// <summary>
        /// Builds one UPDATE for the row with key Ins.IdLavoro and returns the boolean from
        /// ua.operazioneSuServer, or false on any exception. Null handling differs by kind. Null
        /// text properties are left out, so those columns keep their server value. Null dates and
        /// null amounts are written as NULL. Integer ids, flags and bools are always written.
        /// </summary>
        public bool UpdCODLAV(ref CodLAVDAL Ins)
        {
            new ConfiguraMobile().Riattiva(false);
            bool rist = false;
            try
            {
                string in_CampiUpd = "";
                // Unlike the insert, a missing date is allowed here and clears the column.
                if (Ins.data != null)
                {
                    in_CampiUpd = in_CampiUpd + " data='" + MySqlHelper.EscapeString(Ins.data?.ToString("yyyy-MM-dd")) + "',";
                }
                else
                {
                    in_CampiUpd = in_CampiUpd + " data=NULL,";
                }

                // A null description leaves deslav untouched on the server. The same rule holds
                // for every text column in this method, so a text field cannot be cleared to NULL
                // through this path.
                if (Ins.deslav != null)
                {
                    in_CampiUpd = in_CampiUpd + "deslav='" + MySqlHelper.EscapeString(Ins.deslav) + "',";
                }
                if (Ins.path_foto != null)
                {
                    in_CampiUpd = in_CampiUpd + "path_foto='" + MySqlHelper.EscapeString(Ins.path_foto) + "',";
                }
                if (Ins.desaltro != null)
                {
                    in_CampiUpd = in_CampiUpd + "desaltro='" + MySqlHelper.EscapeString(Ins.desaltro) + "',";
                }
                if (Ins.TipoMovimento != null)
                {
                    in_CampiUpd = in_CampiUpd + "TipoMovimento='" + MySqlHelper.EscapeString(Ins.TipoMovimento) + "',";
                }
                if (Ins.Operatore != null)
                {
                    in_CampiUpd = in_CampiUpd + "Operatore='" + MySqlHelper.EscapeString(Ins.Operatore) + "',";
                }
                // Timestamps are formatted first and then passed through EscapeString. The quotes
                // around them are added here.
                if (Ins.OraData != null)
                {
                    in_CampiUpd = in_CampiUpd + " OraData='" + MySqlHelper.EscapeString(Ins.OraData?.ToString("yyyy-MM-dd HH:mm:ss")) + "',";
                }
                else
                {
                    in_CampiUpd = in_CampiUpd + " OraData=NULL,";
                }

                if (Ins.AnomaliaRiscontrata != null)
                {
                    in_CampiUpd = in_CampiUpd + "AnomaliaRiscontrata='" + MySqlHelper.EscapeString(Ins.AnomaliaRiscontrata) + "',";
                }

                if (Ins.fatturata != null)
                {
                    in_CampiUpd = in_CampiUpd + "fatturata='" + MySqlHelper.EscapeString(Ins.fatturata) + "',";
                }
                if (Ins.SospesoNope != null)
                {
                    in_CampiUpd = in_CampiUpd + "SospesoNope='" + MySqlHelper.EscapeString(Ins.SospesoNope) + "',";
                }
                if (Ins.AmPm != null)
                {
                    in_CampiUpd = in_CampiUpd + "AmPm='" + MySqlHelper.EscapeString(Ins.AmPm) + "',";
                }
                if (Ins.Tecnico != null)
                {
                    in_CampiUpd = in_CampiUpd + "Tecnico='" + MySqlHelper.EscapeString(Ins.Tecnico) + "',";
                }
                if (Ins.oreI1 != null)
                {
                    in_CampiUpd = in_CampiUpd + " oreI1='" + MySqlHelper.EscapeString(Ins.oreI1?.ToString("yyyy-MM-dd HH:mm:ss")) + "',";
                }
                else
                {
                    in_CampiUpd = in_CampiUpd + " oreI1=NULL,";
                }
                if (Ins.oreI2 != null)
                {
                    in_CampiUpd = in_CampiUpd + " oreI2='" + MySqlHelper.EscapeString(Ins.oreI2?.ToString("yyyy-MM-dd HH:mm:ss")) + "',";
                }
                else
                {
                    in_CampiUpd = in_CampiUpd + " oreI2=NULL,";
                }
                if (Ins.oreI3 != null)
                {
                    in_CampiUpd = in_CampiUpd + " oreI3='" + MySqlHelper.EscapeString(Ins.oreI3?.ToString("yyyy-MM-dd HH:mm:ss")) + "',";
                }
                else
                {
                    in_CampiUpd = in_CampiUpd + " oreI3=NULL,";
                }
                if (Ins.DataI2 != null)
                {
                    in_CampiUpd = in_CampiUpd + " DataI2='" + MySqlHelper.EscapeString(Ins.DataI2?.ToString("yyyy-MM-dd")) + "',";
                }
                else
                {
                    in_CampiUpd = in_CampiUpd + " DataI2=NULL,";
                }
                if (Ins.DataI3 != null)
                {
                    in_CampiUpd = in_CampiUpd + " DataI3='" + MySqlHelper.EscapeString(Ins.DataI3?.ToString("yyyy-MM-dd")) + "',";
                }
                else
                {
                    in_CampiUpd = in_CampiUpd + " DataI3=NULL,";
                }
                if (Ins.NrRicevuta != null)
                {
                    in_CampiUpd = in_CampiUpd + "NrRicevuta='" + MySqlHelper.EscapeString(Ins.NrRicevuta) + "',";
                }

                // Every nullable date from here on follows the same pattern: a value becomes a
                // quoted string, and null becomes NULL. A null on the device therefore erases a
                // date already stored on the server.
                if (Ins.DataRicevuta != null)
                {
                    in_CampiUpd = in_CampiUpd + " DataRicevuta='" + MySqlHelper.EscapeString(Ins.DataRicevuta?.ToString("yyyy-MM-dd")) + "',";
                }
                else
                {
                    in_CampiUpd = in_CampiUpd + " DataRicevuta=NULL,";
                }

                if (Ins.oreI4 != null)
                {
                    in_CampiUpd = in_CampiUpd + " oreI4='" + MySqlHelper.EscapeString(Ins.oreI4?.ToString("yyyy-MM-dd HH:mm:ss")) + "',";
                }
                else
                {
                    in_CampiUpd = in_CampiUpd + " oreI4=NULL,";
                }

                if (Ins.OraChiamata != null)
                {
                    in_CampiUpd = in_CampiUpd + " OraChiamata='" + MySqlHelper.EscapeString(Ins.OraChiamata?.ToString("yyyy-MM-dd HH:mm:ss")) + "',";
                }
                else
                {
                    in_CampiUpd = in_CampiUpd + " OraChiamata=NULL,";
                }


                if (Ins.dataChiamata != null)
                {
                    in_CampiUpd = in_CampiUpd + " dataChiamata='" + MySqlHelper.EscapeString(Ins.dataChiamata?.ToString("yyyy-MM-dd")) + "',";
                }
                else
                {
                    in_CampiUpd = in_CampiUpd + " dataChiamata=NULL,";
                }


                if (Ins.DataInserimento != null)
                {
                    in_CampiUpd = in_CampiUpd + " DataInserimento='" + MySqlHelper.EscapeString(Ins.DataInserimento?.ToString("yyyy-MM-dd")) + "',";
                }
                else
                {
                    in_CampiUpd = in_CampiUpd + " DataInserimento=NULL,";
                }
                if (Ins.TipoContatto != null)
                {
                    in_CampiUpd = in_CampiUpd + "TipoContatto='" + MySqlHelper.EscapeString(Ins.TipoContatto) + "',";
                }
                if (Ins.TipoIntervento != null)
                {
                    in_CampiUpd = in_CampiUpd + "TipoIntervento='" + MySqlHelper.EscapeString(Ins.TipoIntervento) + "',";
                }
                if (Ins.nrCommessa != null)
                {
                    in_CampiUpd = in_CampiUpd + "nrCommessa='" + MySqlHelper.EscapeString(Ins.nrCommessa) + "',";
                }
                if (Ins.TipoCommessa != null)
                {
                    in_CampiUpd = in_CampiUpd + "TipoCommessa='" + MySqlHelper.EscapeString(Ins.TipoCommessa) + "',";
                }
                if (Ins.Numeroriferimento != null)
                {
                    in_CampiUpd = in_CampiUpd + "Numeroriferimento='" + MySqlHelper.EscapeString(Ins.Numeroriferimento) + "',";
                }

                if (Ins.AnagraficaCliente != null)
                {
                    in_CampiUpd = in_CampiUpd + "AnagraficaCliente='" + MySqlHelper.EscapeString(Ins.AnagraficaCliente) + "',";
                }
                if (Ins.AnagraficaIndirizzo != null)
                {
                    in_CampiUpd = in_CampiUpd + "AnagraficaIndirizzo='" + MySqlHelper.EscapeString(Ins.AnagraficaIndirizzo) + "',";
                }
                if (Ins.AnagraficaNumero != null)
                {
                    in_CampiUpd = in_CampiUpd + "AnagraficaNumero='" + MySqlHelper.EscapeString(Ins.AnagraficaNumero) + "',";
                }
                if (Ins.AnagraficaCap != null)
                {
                    in_CampiUpd = in_CampiUpd + "AnagraficaCap='" + MySqlHelper.EscapeString(Ins.AnagraficaCap) + "',";
                }
                if (Ins.AnagraficaComune != null)
                {
                    in_CampiUpd = in_CampiUpd + "AnagraficaComune='" + MySqlHelper.EscapeString(Ins.AnagraficaComune) + "',";
                }
                if (Ins.AnagraficaProvincia != null)
                {
                    in_CampiUpd = in_CampiUpd + "AnagraficaProvincia='" + MySqlHelper.EscapeString(Ins.AnagraficaProvincia) + "',";
                }
                if (Ins.AnagraficaCodiceFiscale != null)
                {
                    in_CampiUpd = in_CampiUpd + "AnagraficaCodiceFiscale='" + MySqlHelper.EscapeString(Ins.AnagraficaCodiceFiscale) + "',";
                }
                if (Ins.AnagraficaPartitaIva != null)
                {
                    in_CampiUpd = in_CampiUpd + "AnagraficaPartitaIva='" + MySqlHelper.EscapeString(Ins.AnagraficaPartitaIva) + "',";
                }
                if (Ins.anagraficaTelefono != null)
                {
                    in_CampiUpd = in_CampiUpd + "anagraficaTelefono='" + MySqlHelper.EscapeString(Ins.anagraficaTelefono) + "',";
                }
                if (Ins.anagraficaCellulare != null)
                {
                    in_CampiUpd = in_CampiUpd + "anagraficaCellulare='" + MySqlHelper.EscapeString(Ins.anagraficaCellulare) + "',";
                }

                if (Ins.Referente != null)
                {
                    in_CampiUpd = in_CampiUpd + "Referente='" + MySqlHelper.EscapeString(Ins.Referente) + "',";
                }
                if (Ins.Proprietario != null)
                {
                    in_CampiUpd = in_CampiUpd + "Proprietario='" + MySqlHelper.EscapeString(Ins.Proprietario) + "',";
                }
                if (Ins.Annotazioni != null)
                {
                    in_CampiUpd = in_CampiUpd + "Annotazioni='" + MySqlHelper.EscapeString(Ins.Annotazioni) + "',";
                }

                if (Ins.TipoAttivitaAltro != null)
                {
                    in_CampiUpd = in_CampiUpd + "TipoAttivitaAltro='" + MySqlHelper.EscapeString(Ins.TipoAttivitaAltro) + "',";
                }
                if (Ins.Tipo != null)
                {
                    in_CampiUpd = in_CampiUpd + "Tipo='" + MySqlHelper.EscapeString(Ins.Tipo) + "',";
                }

                if (Ins.Prot != null)
                {
                    in_CampiUpd = in_CampiUpd + "Prot='" + MySqlHelper.EscapeString(Ins.Prot) + "',";
                }

                if (Ins.Dataacconto != null)
                {
                    in_CampiUpd = in_CampiUpd + " Dataacconto='" + MySqlHelper.EscapeString(Ins.Dataacconto?.ToString("yyyy-MM-dd")) + "',";
                }
                else
                {
                    in_CampiUpd = in_CampiUpd + " Dataacconto=NULL,";
                }

                if (Ins.StartDate != null)
                {
                    in_CampiUpd = in_CampiUpd + " StartDate='" + MySqlHelper.EscapeString(Ins.StartDate?.ToString("yyyy-MM-dd HH:mm:ss")) + "',";
                }
                else
                {
                    in_CampiUpd = in_CampiUpd + " StartDate=NULL,";
                }

                if (Ins.EndDate != null)
                {
                    in_CampiUpd = in_CampiUpd + " EndDate='" + MySqlHelper.EscapeString(Ins.EndDate?.ToString("yyyy-MM-dd HH:mm:ss")) + "',";
                }
                else
                {
                    in_CampiUpd = in_CampiUpd + " EndDate=NULL,";
                }
                if (Ins.Informazioni != null)
                {
                    in_CampiUpd = in_CampiUpd + "Informazioni='" + MySqlHelper.EscapeString(Ins.Informazioni) + "',";
                }

                if (Ins.Piano != null)
                {
                    in_CampiUpd = in_CampiUpd + "Piano='" + MySqlHelper.EscapeString(Ins.Piano) + "',";
                }
                if (Ins.Interno != null)
                {
                    in_CampiUpd = in_CampiUpd + "Interno='" + MySqlHelper.EscapeString(Ins.Interno) + "',";
                }
                if (Ins.Scala != null)
                {
                    in_CampiUpd = in_CampiUpd + "Scala='" + MySqlHelper.EscapeString(Ins.Scala) + "',";
                }

                if (Ins.OraApertura != null)
                {
                    in_CampiUpd = in_CampiUpd + " OraApertura='" + MySqlHelper.EscapeString(Ins.OraApertura?.ToString("yyyy-MM-dd HH:mm:ss")) + "',";
                }
                else
                {
                    in_CampiUpd = in_CampiUpd + " OraApertura=NULL,";
                }

                if (Ins.OraChiusura != null)
                {
                    in_CampiUpd = in_CampiUpd + " OraChiusura='" + MySqlHelper.EscapeString(Ins.OraChiusura?.ToString("yyyy-MM-dd HH:mm:ss")) + "',";
                }
                else
                {
                    in_CampiUpd = in_CampiUpd + " OraChiusura=NULL,";
                }
                if (Ins.OraFirma != null)
                {
                    in_CampiUpd = in_CampiUpd + " OraFirma='" + MySqlHelper.EscapeString(Ins.OraFirma?.ToString("yyyy-MM-dd HH:mm:ss")) + "',";
                }
                else
                {
                    in_CampiUpd = in_CampiUpd + " OraFirma=NULL,";
                }
                // The fixed part starts here and is always written. IDcliente and IDMACCHINA are
                // cast to int, so fractions are dropped.
                in_CampiUpd = in_CampiUpd + "IDcliente=" + (int)Ins.IDcliente + ",";
                in_CampiUpd = in_CampiUpd + "IDMACCHINA=" + (int)Ins.IDMACCHINA + ",";
                in_CampiUpd = in_CampiUpd + "Anomalia=" + Ins.Anomalia + ",";
                in_CampiUpd = in_CampiUpd + "IDAGENDA=" + Ins.IDAGENDA + ",";
                // A null amount becomes NULL here, while the insert would throw on it. Example:
                // ImportoLavoro 0 writes "ImportoLavoro=0,", and null writes
                // "ImportoLavoro=NULL,".
                if (Ins.ImportoLavoro == null)
                {
                    in_CampiUpd = in_CampiUpd + "ImportoLavoro=" + "NULL" + ",";
                }
                else
                {
                    in_CampiUpd = in_CampiUpd + "ImportoLavoro=" + Ins.ImportoLavoro.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                }
                in_CampiUpd = in_CampiUpd + "InterventoSospeso=" + Ins.InterventoSospeso + ",";
                in_CampiUpd = in_CampiUpd + "nrInterventi=" + Ins.nrInterventi + ",";
                if (Ins.ImportoRicevuta == null)
                {
                    in_CampiUpd = in_CampiUpd + "ImportoRicevuta=" + "NULL" + ",";
                }
                else
                {
                    in_CampiUpd = in_CampiUpd + "ImportoRicevuta=" + Ins.ImportoRicevuta.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                }
                in_CampiUpd = in_CampiUpd + "IVA=" + Ins.IVA + ",";
                if (Ins.ImportoPasto == null)
                {
                    in_CampiUpd = in_CampiUpd + "ImportoPasto=" + "NULL" + ",";
                }
                else
                {
                    in_CampiUpd = in_CampiUpd + "ImportoPasto=" + Ins.ImportoPasto.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                }
                if (Ins.ImportoOreManodopera == null)
                {
                    in_CampiUpd = in_CampiUpd + "ImportoOreManodopera=" + "NULL" + ",";
                }
                else
                {
                    in_CampiUpd = in_CampiUpd + "ImportoOreManodopera=" + Ins.ImportoOreManodopera.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                }
                if (Ins.nrKm == null)
                {
                    in_CampiUpd = in_CampiUpd + "nrKm=" + "NULL" + ",";
                }
                else
                {
                    in_CampiUpd = in_CampiUpd + "nrKm=" + Ins.nrKm.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                }
                if (Ins.eurokm == null)
                {
                    in_CampiUpd = in_CampiUpd + "eurokm=" + "NULL" + ",";
                }
                else
                {
                    in_CampiUpd = in_CampiUpd + "eurokm=" + Ins.eurokm.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                }
                if (Ins.Importokm == null)
                {
                    in_CampiUpd = in_CampiUpd + "Importokm=" + "NULL" + ",";
                }
                else
                {
                    in_CampiUpd = in_CampiUpd + "Importokm=" + Ins.Importokm.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                }
                if (Ins.ImportoVarie == null)
                {
                    in_CampiUpd = in_CampiUpd + "ImportoVarie=" + "NULL" + ",";
                }
                else
                {
                    in_CampiUpd = in_CampiUpd + "ImportoVarie=" + Ins.ImportoVarie.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                }
                if (Ins.Importochiamata == null)
                {
                    in_CampiUpd = in_CampiUpd + "Importochiamata=" + "NULL" + ",";
                }
                else
                {
                    in_CampiUpd = in_CampiUpd + "Importochiamata=" + Ins.Importochiamata.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                }
                // Bools are written as 1 or 0, the same as in the insert.
                in_CampiUpd = in_CampiUpd + "fatturare=" + (Ins.fatturare == true ? 1 : 0) + ",";
                in_CampiUpd = in_CampiUpd + "IDContratto=" + Ins.IDContratto + ",";
                in_CampiUpd = in_CampiUpd + "Pagato=" + (Ins.Pagato == true ? 1 : 0) + ",";
                in_CampiUpd = in_CampiUpd + "Sincronizzato=" + (Ins.Sincronizzato == true ? 1 : 0) + ",";
                in_CampiUpd = in_CampiUpd + "IdAnnota=" + Ins.IdAnnota + ",";
                in_CampiUpd = in_CampiUpd + "IdIvaBollino=" + Ins.IdIvaBollino + ",";
                if (Ins.ImportoBollino == null)
                {
                    in_CampiUpd = in_CampiUpd + "ImportoBollino=" + "NULL" + ",";
                }
                else
                {
                    in_CampiUpd = in_CampiUpd + "ImportoBollino=" + Ins.ImportoBollino.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                }
                in_CampiUpd = in_CampiUpd + "IdMobile=" + Ins.IdMobile + ",";
                in_CampiUpd = in_CampiUpd + "IdPAgamento=" + Ins.IdPAgamento + ",";
                in_CampiUpd = in_CampiUpd + "IdDeposito=" + Ins.IdDeposito + ",";
                in_CampiUpd = in_CampiUpd + "Idiva=" + Ins.Idiva + ",";
                in_CampiUpd = in_CampiUpd + "ContrattoSiNo=" + Ins.ContrattoSiNo + ",";
                in_CampiUpd = in_CampiUpd + "ChiamateIncluse=" + Ins.ChiamateIncluse + ",";
                in_CampiUpd = in_CampiUpd + "TipoReferente=" + Ins.TipoReferente + ",";
                if (Ins.TotCostiIvaCompresa == null)
                {
                    in_CampiUpd = in_CampiUpd + "TotCostiIvaCompresa=" + "NULL" + ",";
                }
                else
                {
                    in_CampiUpd = in_CampiUpd + "TotCostiIvaCompresa=" + Ins.TotCostiIvaCompresa.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                }
                if (Ins.TotRicambiIvaCompresa == null)
                {
                    in_CampiUpd = in_CampiUpd + "TotRicambiIvaCompresa=" + "NULL" + ",";
                }
                else
                {
                    in_CampiUpd = in_CampiUpd + "TotRicambiIvaCompresa=" + Ins.TotRicambiIvaCompresa.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                }
                in_CampiUpd = in_CampiUpd + "IdDitta=" + Ins.IdDitta + ",";
                in_CampiUpd = in_CampiUpd + "IdFattura=" + Ins.IdFattura + ",";
                if (Ins.Acconto == null)
                {
                    in_CampiUpd = in_CampiUpd + "Acconto=" + "NULL" + ",";
                }
                else
                {
                    in_CampiUpd = in_CampiUpd + "Acconto=" + Ins.Acconto.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                }
                in_CampiUpd = in_CampiUpd + "IdRegistroFgas=" + Ins.IdRegistroFgas + ",";
                in_CampiUpd = in_CampiUpd + "TipoAttivita=" + Ins.TipoAttivita + ",";
                in_CampiUpd = in_CampiUpd + "IdGiornata=" + Ins.IdGiornata + ",";
                // Coordinates go in without quotes here, formatted by GeoCoordinateFormatInfo with
                // "N". A null clears the column.
                if (Ins.lat != null)
                {
                    in_CampiUpd = in_CampiUpd + "lat=" + string.Format(MySqlFormat.GeoCoordinateFormatInfo, "{0:N}", Ins.lat.Value) + ",";
                }
                else
                {
                    in_CampiUpd = in_CampiUpd + "lat=NULL,";
                }
                if (Ins.lon != null)
                {
                    in_CampiUpd = in_CampiUpd + "lon=" + string.Format(MySqlFormat.GeoCoordinateFormatInfo, "{0:N}", Ins.lon.Value) + ",";
                }
                else
                {
                    in_CampiUpd = in_CampiUpd + "lon=NULL,";
                }
                if (Ins.latStartDate != null)
                {
                    in_CampiUpd = in_CampiUpd + "latStartDate=" + string.Format(MySqlFormat.GeoCoordinateFormatInfo, "{0:N}", Ins.latStartDate.Value) + ",";
                }
                else
                {
                    in_CampiUpd = in_CampiUpd + "latStartDate=NULL,";
                }
                if (Ins.lonStartDate != null)
                {
                    in_CampiUpd = in_CampiUpd + "lonStartDate=" + string.Format(MySqlFormat.GeoCoordinateFormatInfo, "{0:N}", Ins.lonStartDate.Value) + ",";
                }
                else
                {
                    in_CampiUpd = in_CampiUpd + "lonStartDate=NULL,";
                }
                if (Ins.latEndDate != null)
                {
                    in_CampiUpd = in_CampiUpd + "latEndDate=" + string.Format(MySqlFormat.GeoCoordinateFormatInfo, "{0:N}", Ins.latEndDate.Value) + ",";
                }
                else
                {
                    in_CampiUpd = in_CampiUpd + "latEndDate=NULL,";
                }
                if (Ins.lonEndDate != null)
                {
                    in_CampiUpd = in_CampiUpd + "lonEndDate=" + string.Format(MySqlFormat.GeoCoordinateFormatInfo, "{0:N}", Ins.lonEndDate.Value) + ",";
                }
                else
                {
                    in_CampiUpd = in_CampiUpd + "lonEndDate=NULL,";
                }
                in_CampiUpd = in_CampiUpd + "TipoIncasso=" + Ins.TipoIncasso + ",";
                in_CampiUpd = in_CampiUpd + "Parcheggio=" + (Ins.Parcheggio == true ? 1 : 0) + ",";
                in_CampiUpd = in_CampiUpd + "ZTL=" + (Ins.ZTL == true ? 1 : 0) + ",";
                in_CampiUpd = in_CampiUpd + "Km=" + Ins.Km + ",";
                in_CampiUpd = in_CampiUpd + "IdCantiere=" + Ins.IdCantiere + ",";
                // IdNota is the last assignment and carries no trailing comma, so the SET list
                // ends without one.
                in_CampiUpd = in_CampiUpd + "IdNota=" + Ins.IdNota;


                string in_updValues = " Update  CODLAV SET ";
                in_updValues = in_updValues + in_CampiUpd;
                // Removes trailing whitespace and then any trailing commas from the whole
                // statement before the WHERE clause is added. With IdNota=5 and IdLavoro=12 the
                // text ends "IdNota=5 where IdLavoro =12".
                in_updValues = in_updValues.TrimEnd().TrimEnd(',');
                in_updValues = in_updValues + " where IdLavoro =" + Ins.IdLavoro;
                // The update succeeds or fails as reported by the server call. The method does not
                // check how many rows the WHERE matched.
                rist = ua.operazioneSuServer(in_updValues);
            }
            catch (Exception)
            {
                rist = false;
            }
            return rist;
        }

        /// <summary>
        /// Local database used to remap ids after inserts (UpdateIdIntervento, UpdateDettIntIdDip,
        /// UpdateDettIntIdDettagli) and to read the user whose IdTecnico fills the cash row.
        /// </summary>
        Database db = new Database();
        /// <summary>
        /// Runs server statements and reads server rows. After an insert, its pubId carries the
        /// generated key that InsCODLAV reads.
        /// </summary>
        private UtilityArchivi ua = new UtilityArchivi();
        /// <summary>
        /// Pushes the local intervention with offline id "id" to the server. It returns false if
        /// reading or parsing fails, if the main insert or update fails, or if the agenda step
        /// throws. Otherwise it returns true, even when the cash, detail, employee or signature
        /// steps fail. Those failures only stop the local record from being marked as synchronized.
        /// </summary>
        public bool SincronizzaIntervento(int id)
        {
            try
            {
                var intervento = new Interventi();

                //Creazione intervento
                intervento = new LeggiIntervento().GetByIdOffline(id);
                // Text fields are copied as they are. Numeric text is parsed with a default of 0
                // and dates with a default of null. The oreI slots and OraChiamata are parsed as
                // "HH:mm" in it-IT, StartDate and EndDate as "yyyy-MM-dd HH:mm:ss" invariant, and
                // coordinates with the same GeoCoordinateFormatInfo used to write them back. All
                // nullable amounts default to 0, which satisfies the .Value reads in InsCODLAV.
                var codLav = new CodLAVDAL
                {
                    IdLavoro = Parser.ParseInt32(intervento.IdLavoro, 0),
                    IDcliente = Parser.ParseDouble(intervento.IDcliente, 0),
                    IDMACCHINA = Parser.ParseDouble(intervento.IDMACCHINA, 0),
                    numero = intervento.numero,
                    data = ParseHelper.ParseNullableDateOrDefault(intervento.data, null),
                    deslav = intervento.deslav,
                    path_foto = intervento.path_foto,
                    Anomalia = Parser.ParseInt32(intervento.Anomalia, 0),
                    desaltro = intervento.desaltro,
                    TipoMovimento = intervento.TipoMovimento,
                    Operatore = intervento.Operatore,
                    IDAGENDA = Parser.ParseInt32(intervento.IDAGENDA, 0),
                    OraData = ParseHelper.ParseNullableDateOrDefault(intervento.OraData, null),
                    AnomaliaRiscontrata = intervento.AnomaliaRiscontrata,
                    ImportoLavoro = ParseHelper.ParseDoubleOrDefault(intervento.ImportoLavoro, 0),
                    fatturata = intervento.fatturata,
                    SospesoNope = intervento.SospesoNope,
                    AmPm = intervento.AmPm,
                    Tecnico = intervento.Tecnico,
                    InterventoSospeso = Parser.ParseByte(intervento.InterventoSospeso, 0),
                    nrInterventi = Parser.ParseInt32(intervento.nrInterventi, 0),
                    oreI1 = Parser.ParseNullableDateTime(intervento.oreI1, "HH:mm", new CultureInfo("it-IT")),
                    oreI2 = Parser.ParseNullableDateTime(intervento.oreI2, "HH:mm", new CultureInfo("it-IT")),
                    oreI3 = Parser.ParseNullableDateTime(intervento.oreI3, "HH:mm", new CultureInfo("it-IT")),
                    oreI4 = Parser.ParseNullableDateTime(intervento.oreI4, "HH:mm", new CultureInfo("it-IT")),
                    OraChiamata = Parser.ParseNullableDateTime(intervento.OraChiamata, "HH:mm", new CultureInfo("it-IT")),
                    DataI2 = ParseHelper.ParseNullableDateOrDefault(intervento.DataI2, null),
                    DataI3 = ParseHelper.ParseNullableDateOrDefault(intervento.DataI3, null),
                    NrRicevuta = intervento.NrRicevuta,
                    DataRicevuta = ParseHelper.ParseNullableDateOrDefault(intervento.DataRicevuta, null),
                    ImportoRicevuta = ParseHelper.ParseDoubleOrDefault(intervento.ImportoRicevuta, 0),
                    IVA = (int)ParseHelper.ParseDoubleOrDefault(intervento.IVA, 0),
                    dataChiamata = ParseHelper.ParseNullableDateOrDefault(intervento.dataChiamata, null),
                    ImportoPasto = ParseHelper.ParseDoubleOrDefault(intervento.ImportoPasto, 0),
                    ImportoOreManodopera = ParseHelper.ParseDoubleOrDefault(intervento.ImportoOreManodopera, 0),
                    nrKm = ParseHelper.ParseDoubleOrDefault(intervento.nrKm, 0),
                    eurokm = ParseHelper.ParseDoubleOrDefault(intervento.eurokm, 0),
                    Importokm = ParseHelper.ParseDoubleOrDefault(intervento.Importokm, 0),
                    ImportoVarie = ParseHelper.ParseDoubleOrDefault(intervento.ImportoVarie, 0),
                    Importochiamata = ParseHelper.ParseDoubleOrDefault(intervento.Importochiamata, 0),
                    fatturare = Parser.ParseBool(intervento.fatturare, false),
                    IDContratto = Parser.ParseInt32(intervento.IDContratto, 0),
                    Pagato = Parser.ParseBool(intervento.Pagato, false),
                    DataInserimento = ParseHelper.ParseNullableDateOrDefault(intervento.DataInserimento, null),
                    TipoContatto = intervento.TipoContatto,
                    Sincronizzato = Parser.ParseBool(intervento.Sincronizzato, false),
                    TipoIntervento = intervento.TipoIntervento,
                    nrCommessa = intervento.nrCommessa,
                    TipoCommessa = intervento.TipoCommessa,
                    Numeroriferimento = intervento.Numeroriferimento,
                    IdAnnota = Parser.ParseInt32(intervento.IdAnnota, 0),
                    IdIvaBollino = Parser.ParseInt32(intervento.IdIvaBollino, 0),
                    ImportoBollino = ParseHelper.ParseDoubleOrDefault(intervento.ImportoBollino, 0),
                    IdMobile = 1,
                    AnagraficaCliente = intervento.AnagraficaCliente,
                    IdPAgamento = Parser.ParseInt32(intervento.IdPAgamento, 0),
                    IdDeposito = Parser.ParseInt32(intervento.IdDeposito, 0),
                    Idiva = Parser.ParseInt32(intervento.Idiva, 0),
                    AnagraficaIndirizzo = intervento.AnagraficaIndirizzo,
                    AnagraficaNumero = intervento.AnagraficaNumero,
                    AnagraficaCap = intervento.AnagraficaCap,
                    AnagraficaComune = intervento.AnagraficaComune,
                    AnagraficaProvincia = intervento.AnagraficaProvincia,
                    AnagraficaCodiceFiscale = intervento.AnagraficaCodiceFiscale,
                    AnagraficaPartitaIva = intervento.AnagraficaPartitaIva,
                    ContrattoSiNo = Parser.ParseInt32(intervento.ContrattoSiNo, 0),
                    ChiamateIncluse = Parser.ParseInt32(intervento.ChiamateIncluse, 0),
                    anagraficaTelefono = intervento.anagraficaTelefono,
                    anagraficaCellulare = intervento.anagraficaCellulare,
                    TipoReferente = Parser.ParseInt32(intervento.TipoReferente, 0),
                    Referente = intervento.Referente,
                    Proprietario = intervento.Proprietario,
                    Annotazioni = intervento.Annotazioni,
                    TotCostiIvaCompresa = ParseHelper.ParseDoubleOrDefault(intervento.TotCostiIvaCompresa, 0),
                    TotRicambiIvaCompresa = ParseHelper.ParseDoubleOrDefault(intervento.TotRicambiIvaCompresa, 0),
                    TipoAttivitaAltro = intervento.TipoAttivitaAltro,
                    Tipo = intervento.Tipo,
                    IdDitta = Parser.ParseInt32(intervento.IdDitta, 0),
                    IdFattura = Parser.ParseInt32(intervento.IdFattura, 0),
                    Prot = intervento.Prot,
                    Dataacconto = ParseHelper.ParseNullableDateOrDefault(intervento.Dataacconto, null),
                    Acconto = ParseHelper.ParseDoubleOrDefault(intervento.Acconto, 0),
                    IdRegistroFgas = Parser.ParseInt32(intervento.IdRegistroFgas, 0),
                    TipoAttivita = Parser.ParseInt32(intervento.TipoAttivita, 0),
                    IdGiornata = Parser.ParseInt32(intervento.IdGiornata, 0),
                    StartDate = Parser.ParseNullableDateTime(intervento.StartDate, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
                    EndDate = Parser.ParseNullableDateTime(intervento.EndDate, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
                    Informazioni = intervento.Informazioni,
                    TipoIncasso = Parser.ParseInt32(intervento.TipoIncasso, 0),
                    Parcheggio = Parser.ParseBool(intervento.Parcheggio, false),
                    ZTL = Parser.ParseBool(intervento.ZTL, false),
                    Km = Parser.ParseInt32(intervento.Km, 0),
                    Piano = intervento.Piano,
                    Interno = intervento.Interno,
                    Scala = intervento.Scala,
                    IdCantiere = Parser.ParseInt32(intervento.IdCantiere, 0),
                    IdNota = Parser.ParseInt32(intervento.IdNota, 0),
                    OraApertura = ParseHelper.ParseNullableDateOrDefault(intervento.OraApertura, null),
                    OraChiusura = ParseHelper.ParseNullableDateOrDefault(intervento.OraChiusura, null),
                    OraFirma = ParseHelper.ParseNullableDateOrDefault(intervento.OraFirma, null),
                    latStartDate = Parser.ParseNullableDecimal(intervento.latStartDate, NumberStyles.Number, MySqlFormat.GeoCoordinateFormatInfo),
                    lonStartDate = Parser.ParseNullableDecimal(intervento.lonStartDate, NumberStyles.Number, MySqlFormat.GeoCoordinateFormatInfo),
                    latEndDate = Parser.ParseNullableDecimal(intervento.latEndDate, NumberStyles.Number, MySqlFormat.GeoCoordinateFormatInfo),
                    lonEndDate = Parser.ParseNullableDecimal(intervento.lonEndDate, NumberStyles.Number, MySqlFormat.GeoCoordinateFormatInfo),
                    lat = Parser.ParseNullableDecimal(intervento.lat, NumberStyles.Number, MySqlFormat.GeoCoordinateFormatInfo),
                    lon = Parser.ParseNullableDecimal(intervento.lon, NumberStyles.Number, MySqlFormat.GeoCoordinateFormatInfo)

                };
                // A deposit id of 0 is sent as deposit 1.
                if (codLav.IdDeposito == 0)
                {
                    codLav.IdDeposito = 1;
                }
                // One flag per step. Only when all five end true is the local record marked as
                // synchronized below.
                var ret = false;
                var retDett = false;
                var retDip = false;
                var retFirme = false;
                var retCassa = false;
                // The parsed IdLavoro decides the path: 0 means the row has no server key yet, so
                // it is inserted, and InsCODLAV writes the new key into codLav.
                var creazione = (codLav.IdLavoro == 0);
                ret = (creazione) ? codLav.InsCODLAV(ref codLav) : codLav.UpdCODLAV(ref codLav);

                // If the main row fails, nothing dependent is sent and the local record is left
                // unchanged.
                if (!ret) { return false; }

                // After a create, the new server key is handed to the local intervention and to
                // its detail, employee and signature readers, all matched by the offline id
                // intervento.Id. This runs before the dependent steps below read those rows.
                if (creazione)
                {
                    db.UpdateIdIntervento(codLav.IdLavoro.ToString(), intervento.Id);
                    new LeggiInterventoDettagli().SetIdInterventoByIdInterventoOffline(codLav.IdLavoro, intervento.Id);
                    new LeggiInterventoDipendenti().SetIdInterventoByIdInterventoOffline(codLav.IdLavoro, intervento.Id);
                    new LeggiFirme().SetIdInterventoByIdInterventoOffline(codLav.IdLavoro, intervento.Id);
                }

                try
                {
                    // The .Value reads throw when the receipt amount or the date is missing. On
                    // the insert path the date is always set, because InsCODLAV refuses a null
                    // date. On the update path a null date sends this step to the catch and leaves
                    // retCassa false. The last argument is "upd", so SincronizzaCassa updates an
                    // existing cash row and inserts one only when none is found.
                    retCassa = SincronizzaCassa(codLav.IdLavoro, codLav.ImportoRicevuta.Value, codLav.data.Value, codLav.numero, codLav.TipoIncasso, codLav.AnagraficaCliente, "upd");
                }
                catch (Exception e)
                {
                }
                // Each dependent step has its own try, so one failure does not stop the next. A
                // swallowed exception leaves that step's flag false.
                try
                {
                    retDett = SincronizzaDettagli(codLav.IdLavoro, intervento.Id);
                }
                catch (Exception e)
                {
                }
                try
                {

                    // Receives the server key and the offline id. The offline id selects the local
                    // rows to send.
                    retDip = SincronizzaDipendenti(codLav.IdLavoro, intervento.Id);
                }
                catch (Exception e)
                {

                }


                try
                {

                    // Receives only the offline id. The signature's server key is copied from the
                    // local signature record itself.
                    retFirme = SincronizzaFirme(intervento.Id);
                }
                catch (Exception e)
                {

                }

                //Sincronizzazione annotazioni appuntamento se l'intervento è di tipo agenda
                if (codLav.IDAGENDA != 0)
                {
                    // The appointment is read locally by IDAGENDA. Only a non-empty annota is
                    // pushed, through AgendaDAL.UpdagendaEffettuato. This block is not inside its
                    // own try, so an exception here goes to the outer catch and the method returns
                    // false.
                    var LeggiAgenda = new LeggiAgenda();
                    var appuntamento = LeggiAgenda.GetById(codLav.IDAGENDA.ToString());
                    if (!string.IsNullOrEmpty(appuntamento?.annota))
                    {
                        var agenda = new AgendaDAL();
                        agenda.IDagenda = codLav.IDAGENDA;
                        agenda.annota = appuntamento.annota;
                        // Only the id and the annotation are set on the AgendaDAL before the
                        // update call.
                        var up = agenda.UpdagendaEffettuato(ref agenda);
                        if (up)
                        {
                            // The local appointment is flagged with "1", "1" only after the server
                            // update reports success.
                            LeggiAgenda.SetModificatoNonSincronizzatoById(codLav.IDAGENDA, "1", "1");
                        }
                    }
                }

                // Requires the main row, the cash entry, the details, the employees and the
                // signature to all succeed. If any one failed, the local record keeps its pending
                // state for a later run.
                if (ret && retDett && retDip && retFirme && retCassa)
                {
                    //Sincronizzazione avvenuta con successo, imposto la sincronizzazione come completata sull'intervento del database locale
                    var upd = new LeggiIntervento().SetModificatoSincronizzato(intervento.Id);
                }

                // Reached whenever the main insert or update succeeded and nothing outside the
                // inner tries threw, whatever the other flags hold.
                return true;
            }
            catch (Exception e) { return false; }
        }

        /// <summary>
        /// Sends the signature record of the local intervention with offline id idLavoroOffline. It
        /// inserts when the signature has no server id and updates otherwise. It returns true when
        /// there is no signature or it was sent, and false on any exception.
        /// </summary>
        public bool SincronizzaFirme(int idLavoroOffline)
        {
            try
            {
                var LeggiFirme = new LeggiFirme();
                var firma = LeggiFirme.GetByIdInterventoOffline(idLavoroOffline);
                // A missing signature, or one whose local Id is 0, is skipped, and the method
                // still reports success.
                if (firma != null && firma.Id != 0)
                {

                    var firmaCOL = new firmeDAL();
                    firmaCOL.id = firma.IdDatabase;
                    firmaCOL.IdLavoro = firma.IdLavoro;
                    firmaCOL.tipo = firma.tipo;
                    // Signatures are stored locally as Base64 text and sent as bytes. An empty
                    // string becomes null, and malformed Base64 throws FormatException, which the
                    // catch turns into false.
                    firmaCOL.FirmaCliente = (!string.IsNullOrEmpty(firma.FirmaCliente)) ? System.Convert.FromBase64String(firma.FirmaCliente) : null;
                    firmaCOL.FirmaTecnico = (!string.IsNullOrEmpty(firma.FirmaTecnico)) ? System.Convert.FromBase64String(firma.FirmaTecnico) : null;

                    // A server id of 0 means the signature is not yet on the server. After Insert
                    // fills firmaCOL.id, the new id is saved on the local record through
                    // SetIdByIdOffline, so the next run updates it.
                    if (firmaCOL.id == 0)
                    {
                        firmaCOL.Insert(ref firmaCOL);
                        LeggiFirme.SetIdByIdOffline(firma.Id, firmaCOL.id);
                    }
                    else
                    {
                        firmaCOL.Update(ref firmaCOL);
                    }


                }

                return true;
            }
            catch (Exception e) { return false; }
        }


        /// <summary>
        /// Sends every local employee row of the offline intervention "id". Rows with no server key
        /// are inserted, and their new key is written back to the local row through
        /// db.UpdateDettIntIdDip. Rows with a key are updated. Returns true on success or when
        /// there are no rows, and false on the first exception, which stops the rows after it.
        /// </summary>
        public bool SincronizzaDipendenti(int idLavoro, int id)
        {
            try
            {
                var LeggiInterventoDipendenti = new LeggiInterventoDipendenti();
                // A null list from the reader is replaced by an empty one, so no rows means
                // success.
                var dipendenti = LeggiInterventoDipendenti.GetListByIdLavoroOffline(id) ?? new List<InterventiDipendenti>();
                if (dipendenti.Count > 0)
                {
                    foreach (var dip in dipendenti)
                    {
                        var dettDip = new CodLAVDipendentiDAL();
                        dettDip.IdLavoro = idLavoro;
                        dettDip.IDCostiDipendenti = Parser.ParseInt32(dip.IDCostiDipendenti, 0);
                        dettDip.IDRegistro = Parser.ParseInt32(dip.IDRegistro, 0);
                        dettDip.IDDipendente = Parser.ParseInt32(dip.IDDipendente, 0);
                        dettDip.IDCantiere = Parser.ParseInt32(dip.IDCantiere, 0);
                        dettDip.Giorno = ParseHelper.ParseNullableDateOrDefault(dip.Giorno, null);
                        dettDip.oreLavorative = dip.oreLavorative;
                        dettDip.ImportoCostoOra = ParseHelper.ParseDoubleOrDefault(dip.ImportoCostoOra, 0);
                        dettDip.ImportoCostoGiorno = ParseHelper.ParseDoubleOrDefault(dip.ImportoCostoGiorno, 0);
                        dettDip.orestraordinario = dip.orestraordinario;
                        dettDip.costoOraStraordinario = ParseHelper.ParseDoubleOrDefault(dip.costoOraStraordinario, 0);
                        dettDip.PAGHE = ParseHelper.ParseDoubleOrDefault(dip.PAGHE, 0);
                        dettDip.daOra = dip.daOra;
                        dettDip.aOra = dip.aOra;
                        dettDip.DescrizioneCosto = dip.DescrizioneCosto;
                        dettDip.IdLavoro = Parser.ParseInt32(dip.IdLavoro, 0);
                        dettDip.Tecnico = dip.Tecnico;
                        dettDip.oreLavorative2 = dip.oreLavorative2;
                        dettDip.daOra2 = dip.daOra2;
                        dettDip.TotoreLavorative = dip.TotoreLavorative;
                        dettDip.aOra2 = dip.aOra2;
                        dettDip.IdGiornata = Parser.ParseInt32(dip.IdGiornata, 0);
                        // IDCostiDipendenti of 0, including text that fails to parse, selects the
                        // insert. InsCodLAVDipendenti fills the new key into dettDip, and that key
                        // is stored against the local row id dip.Id.
                        if (dettDip.IDCostiDipendenti == 0)
                        {
                            dettDip.InsCodLAVDipendenti(ref dettDip);
                            db.UpdateDettIntIdDip(dip.Id, dettDip.IDCostiDipendenti);
                        }
                        else { dettDip.UpdCODLAVDipendenti(ref dettDip); }
                    }
                }



                return true;
            }
            catch (Exception e) { return false; }
        }

        /// <summary>
        /// Same pattern as SincronizzaDipendenti, applied to the detail lines of offline
        /// intervention "id". Each line is tied to server intervention idLavoro, inserted when
        /// IDlavorodettaglio is 0, and otherwise updated. A new key is written back locally through
        /// db.UpdateDettIntIdDettagli.
        /// </summary>
        public bool SincronizzaDettagli(int idLavoro, int id)
        {
            try
            {
                var LeggiInterventoDettagli = new LeggiInterventoDettagli();
                // Null becomes an empty list, so an intervention without detail lines still
                // reports success.
                var dettagli = LeggiInterventoDettagli.GetListByIdLavoroOffline(id) ?? new List<InterventiDettagli>();
                if (dettagli.Count > 0)
                {
                    foreach (var dett in dettagli)
                    {
                        var dettDip = new CodLAVDettagliDAL();
                        dettDip.IDlavoro = idLavoro;
                        dettDip.IDlavorodettaglio = Parser.ParseInt32(dett.IDlavorodettaglio, 0);
                        dettDip.ricambio = dett.ricambio;
                        dettDip.quantita = ParseHelper.ParseDoubleOrDefault(dett.quantita, 0);
                        dettDip.data = ParseHelper.ParseNullableDateOrDefault(dett.data, null);
                        dettDip.DESLAV = dett.DESLAV;
                        dettDip.scaricato = dett.scaricato;
                        dettDip.IDArticolo = Parser.ParseInt32(dett.IDArticolo, 0);
                        dettDip.Importo = ParseHelper.ParseDoubleOrDefault(dett.Importo, 0);
                        dettDip.IVA = ParseHelper.ParseDoubleOrDefault(dett.IVA, 0);
                        dettDip.Sconto = ParseHelper.ParseDoubleOrDefault(dett.Sconto, 0);
                        dettDip.UM = dett.UM;
                        dettDip.Idiva = Parser.ParseInt32(dett.Idiva, 0);
                        dettDip.TotaleAcquistoNetto = ParseHelper.ParseDoubleOrDefault(dett.TotaleAcquistoNetto, 0);
                        // Parsed key 0 means the line is new. After InsCODLAVDettagli fills the
                        // key, it is saved against the local row id dett.Id, so a later run
                        // updates instead of inserting again.
                        if (dettDip.IDlavorodettaglio == 0)
                        {
                            dettDip.InsCODLAVDettagli(ref dettDip);
                            db.UpdateDettIntIdDettagli(dett.Id, dettDip.IDlavorodettaglio);
                        }
                        else { dettDip.UpdCODLAVDettagli(ref dettDip); }
                    }
                }


                return true;
            }
            catch (Exception e) { return false; }
        }


        /// <summary>
        /// Writes one CassaTecnico row for intervention IdLavoro with amount imp, date dt, document
        /// number nr, payment type tipo and customer name nome. When t is "upd" it first looks up
        /// an existing row for that intervention and updates it, and inserts only when none is
        /// found. Any other t always inserts. Returns true, or false on any exception.
        /// </summary>
        public bool SincronizzaCassa(int IdLavoro, double imp, DateTime dt, string nr, int tipo, string nome, string t)
        {
            try
            {

                string Descrizione = "";
                string TipoDallaFunzione = "";
                string NumeroDocumento = "";
                double EntrateDallaFunzione = 0;
                double EntratePosDallaFunzione = 0;
                double EntrateAssegnoDallaFunzione = 0;

                // A null nr also passes this test and is copied. String concatenation then treats
                // it as empty, so null and "" give the same description.
                if (nr != "")
                {
                    NumeroDocumento = nr;
                }
                // Example: nr "A1" and nome "Rossi" give "Intervento A1 Rossi". An empty nr gives
                // "Intervento  Rossi" with two spaces.
                Descrizione = "Intervento " + NumeroDocumento + " " + nome;
                // The amount goes into exactly one income bucket, or none. Example: tipo 2 with
                // imp 50 gives Tipo "INCASSO POS", EntratePos 50, and 0 in the other two buckets.
                if (tipo == 1)
                {
                    TipoDallaFunzione = "INCASSO CONTANTI";
                    EntrateDallaFunzione = imp;
                    EntratePosDallaFunzione = 0;
                    EntrateAssegnoDallaFunzione = 0;
                }
                else if (tipo == 2)
                {
                    TipoDallaFunzione = "INCASSO POS";
                    EntrateDallaFunzione = 0;
                    EntratePosDallaFunzione = imp;
                    EntrateAssegnoDallaFunzione = 0;
                }
                else if (tipo == 3)
                {
                    TipoDallaFunzione = "INCASSO ASSEGNO";
                    EntrateDallaFunzione = 0;
                    EntratePosDallaFunzione = 0;
                    EntrateAssegnoDallaFunzione = imp;
                }
                else if (tipo == 4)
                {
                    TipoDallaFunzione = "INCASSO ASSEGNO";
                    EntrateDallaFunzione = 0;
                    EntratePosDallaFunzione = 0;
                    EntrateAssegnoDallaFunzione = imp;
                }
                else
                {
                    TipoDallaFunzione = "NON PAGATO";
                    EntrateDallaFunzione = 0;
                    EntratePosDallaFunzione = 0;
                    EntrateAssegnoDallaFunzione = 0;
                }

                // Stays 0 unless the lookup below finds a row, and 0 means insert.
                int id = 0;
                if (t == "upd")
                {
                    var sql = "Select IdCassa FROM CassaTecnico WHERE IdLavoro = " + IdLavoro.ToString() + "";
                    ArrayList risultati = ua.leggiRigheServer(sql);
                    // If several cash rows share the intervention, the loop keeps the IdCassa of
                    // the last row returned. No rows leaves id at 0.
                    foreach (JObject r in risultati)
                    {
                        id = int.Parse(r["IdCassa"].ToString());

                    }
                }


                CassaTecnicoDAL cassa = new CassaTecnicoDAL();
                // The technician is taken from local user 1. If that user is missing, an empty
                // Utente stands in.
                var PRI = db.GetUtenteById(1) ?? new Utente();
                cassa.IdTecnico = Convert.ToInt32(PRI.IdTecnico);
                cassa.Descrizione = Descrizione;
                cassa.Tipo = TipoDallaFunzione;
                cassa.NumeroDocumento = NumeroDocumento;
                cassa.Entrate = EntrateDallaFunzione;
                cassa.EntratePos = EntratePosDallaFunzione;
                cassa.EntrateAssegno = EntrateAssegnoDallaFunzione;
                cassa.Data = dt;
                cassa.IdLavoro = IdLavoro;
                // Outgoings are always 0, because this row only records income from the
                // intervention.
                cassa.Uscite = 0;
                // Only an IdCassa found by the lookup turns the write into an update of that row.
                if (id == 0)
                {
                    cassa.InscassaTecnico(ref cassa);
                }
                else
                {
                    cassa.IdCassa = id;
                    cassa.UpdcassaTecnico(ref cassa);
                }


                return true;
            }
            catch (Exception e) { return false; }
        }
    }
}
