/*
 * Holds the fields of one customer row and writes part of them back to the server clienti table.
 * UpdClienti first refreshes activation through ConfiguraMobile.Riattiva. It then builds an UPDATE
 * statement from the object passed in and checks connectivity through UtilityArchivi. If that
 * check passes, it sends the statement with operazioneSuServer. Only the address, phone, tax and
 * contact strings plus ZTL, Km and Parcheggio are written; the other properties are carried but
 * not saved by this method.
 */
using System;
using Android.Util;
using App.Garvedor.Domain;

using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;
using AlveRen.Parsing;

namespace App.Garvedor.mysql
{
    public class ClientiDAL
    {
        /// <summary>
        /// Helper that runs the connectivity check and the server statement; each ClientiDAL
        /// instance creates its own.
        /// </summary>
        UtilityArchivi ua = new UtilityArchivi();
  
        public int IdCliente { get; set; }
        public string? Rag_soc { get; set; }
        public int IdComune { get; set; }
        public string? COD_FIS { get; set; }
        public string? INDIRIZZO { get; set; }
        public string? numero { get; set; }
        public string? cellulare { get; set; }
        public string? fax { get; set; }
        public string? zona { get; set; }
        public string? telefono { get; set; }
        public int Tipo { get; set; }
        public string? PartitaIva { get; set; }
        public string? Cognome { get; set; }
        public string? Nome { get; set; }
        public int IDPagamento { get; set; }
        public bool spunta { get; set; }
        public double tipocliente { get; set; }
        public string? Banca { get; set; }
        public byte TipoAnagrafica { get; set; }
        public string? Iban { get; set; }
        public string? CCbanca { get; set; }
        public string? tipoContatto { get; set; }
        public string? Referente { get; set; }
        public string? NRfax { get; set; }
        public byte ScExtra { get; set; }
        public byte sesso { get; set; }
        public string? piano { get; set; }
        public string? Interno { get; set; }
        public bool scheda { get; set; }
        public bool CCPOSTALE { get; set; }
        public bool stampa { get; set; }
        public string? Destvia { get; set; }
        public string? Destnumero { get; set; }
        public int Destcomune { get; set; }
        public string? Destnome { get; set; }
        public int CodiceIVA { get; set; }
        public string? Scala { get; set; }
        public DateTime dataprivacy { get; set; }
        public bool privacy { get; set; }
        public string? Citofono { get; set; }
        public DateTime DataInserimento { get; set; }
        public bool Allarme { get; set; }
        public int IdPianodeiConti { get; set; }
        public string? Tecnico { get; set; }
        public bool Web { get; set; }
        public string? Pec { get; set; }
        public string? CodiceApp { get; set; }
        public int AttivaApp { get; set; }
        public string? CodCli { get; set; }
        public string? IdPaese { get; set; }
        public int Id_cod { get; set; }
        public string? CodiceDestinatario { get; set; }
        public string? CodicePA { get; set; }
        public string? CondizioniPagamento { get; set; }
        public string? ModalitaPagamento { get; set; }
        public bool ControlloPiva { get; set; }
        public string? Telefono2 { get; set; }
        public string? DescrizioneTelefono2 { get; set; }
        public string? Telefono3 { get; set; }
        public string? DescrizioneTelefono3 { get; set; }
        public string? Telefono4 { get; set; }
        public string? DescrizioneTelefono4 { get; set; }
        public string? Email2 { get; set; }
        public string? descizioneEmail2 { get; set; }
        public double lat { get; set; }
        public double lon { get; set; }
        public string? Informazioni { get; set; }
        public string? DescrizioneTelefono { get; set; }
        public string? DescrizioneCellulare { get; set; }
        public bool ZTL { get; set; }
        public int Km { get; set; }
        public bool Parcheggio { get; set; }


        /// <summary>
        /// Returns true only when the connectivity check passes and the server operation reports
        /// success. Any exception while building or sending the statement gives false.
        /// </summary>
        public bool UpdClienti(ref ClientiDAL Ins)
        {
            // Refreshes the local activation record before the query is built; its return value is
            // not used here.
            new ConfiguraMobile().Riattiva();

            bool ret = false;
            try
            {
                // Collects `column='value',` pieces for the SET clause. Each optional piece ends
                // in a comma because the fixed numeric columns added afterwards always close the
                // list.
                string sValori = "";
                string sChiavi = "";


                // A null property leaves its column untouched, while an empty string writes ''.
                // Every value goes through MySqlHelper.EscapeString and is wrapped in single
                // quotes.
                if (Ins.INDIRIZZO != null)
                { sValori = sValori + "INDIRIZZO='" + MySqlHelper.EscapeString(Ins.INDIRIZZO) + "',"; }

                if (Ins.numero != null)
                { sValori = sValori + "numero='" + MySqlHelper.EscapeString(Ins.numero) + "',"; }

                if (Ins.cellulare != null)
                { sValori = sValori + "cellulare='" + MySqlHelper.EscapeString(Ins.cellulare) + "',"; }

                if (Ins.telefono != null)
                { sValori = sValori + "telefono='" + MySqlHelper.EscapeString(Ins.telefono) + "',"; }

                if (Ins.piano != null)
                { sValori = sValori + "piano='" + MySqlHelper.EscapeString(Ins.piano) + "',"; }


                if (Ins.Interno != null)
                { sValori = sValori + "Interno='" + MySqlHelper.EscapeString(Ins.Interno) + "',"; }

                if (Ins.Scala != null)
                { sValori = sValori + "Scala='" + MySqlHelper.EscapeString(Ins.Scala) + "',"; }

                if (Ins.Citofono != null)
                { sValori = sValori + "Citofono='" + MySqlHelper.EscapeString(Ins.Citofono) + "',"; }

                if (Ins.fax != null)
                { sValori = sValori + "fax='" + MySqlHelper.EscapeString(Ins.fax) + "',"; }

                if (Ins.COD_FIS != null)
                { sValori = sValori + "COD_FIS='" + MySqlHelper.EscapeString(Ins.COD_FIS) + "',"; }

                if (Ins.PartitaIva != null)
                { sValori = sValori + "PartitaIva='" + MySqlHelper.EscapeString(Ins.PartitaIva) + "',"; }


                if (Ins.Pec != null)
                { sValori = sValori + "Pec='" + MySqlHelper.EscapeString(Ins.Pec) + "',"; }

                if (Ins.CodiceDestinatario != null)
                { sValori = sValori + "CodiceDestinatario='" + MySqlHelper.EscapeString(Ins.CodiceDestinatario) + "',"; }


                // These three columns are always written, with ZTL and Parcheggio as 1 or 0. For
                // an object whose strings are all null, sValori becomes "ZTL=0,Km=0,Parcheggio=0".
                sValori = sValori + "ZTL=" + (Ins.ZTL != false ? 1 : 0).ToString() + ",";
                sValori = sValori + "Km=" + Ins.Km.ToString() + ",";
                // The last piece has no trailing comma, so the clause ends cleanly before WHERE.
                sValori = sValori + "Parcheggio=" + (Ins.Parcheggio != false ? 1 : 0).ToString();


                // For example, with IdCliente 42 and only telefono set, the text is "update
                // clienti set telefono='…',ZTL=0,Km=0,Parcheggio=0 where idcliente = 42".
                string strQry = "update clienti set " + sValori + " where idcliente = " + Ins.IdCliente;

                // A true result from this check is the go-ahead: the statement is sent only then,
                // otherwise the method returns false without contacting the server.
                ret = ua.isInternetNo();
                if (ret == true)
                {
                    // The success flag of the server operation becomes the method's result.
                    ret = ua.operazioneSuServer(strQry);
                }
                else
                    ret = false;
            }
            catch
            {
                // Exceptions are swallowed without logging; the caller only sees false.
                ret = false;
            }

            return ret;
        }



    }


}
