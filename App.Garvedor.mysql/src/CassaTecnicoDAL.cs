/*
 * Holds one row of the cassatecnico table and writes it to the server as SQL text built by hand
 * and sent through UtilityArchivi.operazioneSuServer. The object is both the record and the
 * writer: the methods read the fields of the instance passed in, but send the command through this
 * instance's own UtilityArchivi. Text values go through MySqlHelper.EscapeString, and amounts are
 * formatted with MySqlFormat.DoubleFormatInfo, before being joined into the command. After an
 * insert, the key the server assigned is read back from the UtilityArchivi and stored on the
 * record.
 */
using Java.Interop;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace App.Garvedor.mysql
{
    /// <summary>
    /// DAL for table CassaTecnico
    /// </summary>
    public class CassaTecnicoDAL
    {
        /// <summary>
        /// Insert reads pubId from this same instance right after its server call.
        /// </summary>
        private UtilityArchivi ua = new UtilityArchivi();//centralino
        // *** PROPERTIES ***
        
        public int IdCassa { get; set; }
        public int IdTecnico { get; set; }
        public int IdLavoro { get; set; }
        public DateTime? Data { get; set; }
        public string Tipo { get; set; }
        public string NumeroDocumento { get; set; }
        public string Descrizione { get; set; }
        public double? Entrate { get; set; }
        public double? Uscite { get; set; }
        public double? EntratePos { get; set; }
        public double? EntrateAssegno { get; set; }

        // *** PUBLIC METHODS ***

        public bool UpdcassaTecnico(ref CassaTecnicoDAL Ins)
        {
            // Runs outside the try block, here and in the insert, so an exception from it reaches
            // the caller instead of becoming false.
            new ConfiguraMobile().Riattiva(false);
            bool RetVal = false;
            try {
                
                string sqlCmd = "";
                string sqlSet = "";

                // Text columns are updated only when set; a null field leaves the stored value
                // unchanged.
                if (Ins.Tipo != null){
                    sqlSet = sqlSet + "Tipo='" + MySqlHelper.EscapeString(Ins.Tipo) + "',";
                }

                if (Ins.NumeroDocumento != null){
                    sqlSet = sqlSet + "NumeroDocumento='" + MySqlHelper.EscapeString(Ins.NumeroDocumento) + "',";
                }

                if (Ins.Descrizione != null){
                    sqlSet = sqlSet + "Descrizione='" + MySqlHelper.EscapeString(Ins.Descrizione) + "',";
                }

                // Unlike the text columns, the date and the four amounts are always written: a
                // null date becomes NULL and a null amount becomes 0.
                if (Ins.Data != null){
                    sqlSet = sqlSet + " data='" + MySqlHelper.EscapeString(Ins.Data.Value.ToString("yyyy-MM-dd")) + "',";
                }else{
                    sqlSet = sqlSet + " data=NULL,";
                }

                if (Ins.Entrate != null){
                    sqlSet = sqlSet + "Entrate=" + Ins.Entrate.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                }else{
                    sqlSet = sqlSet + "Entrate=0,";
                }

                if (Ins.Uscite != null){
                    sqlSet = sqlSet + "Uscite=" + Ins.Uscite.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                }else{
                    sqlSet = sqlSet + "Uscite=0,";
                }

                if (Ins.EntratePos != null){
                    sqlSet = sqlSet + "EntratePos=" + Ins.EntratePos.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                }else{
                    sqlSet = sqlSet + "EntratePos=0,";
                }

                if (Ins.EntrateAssegno != null){
                    sqlSet = sqlSet + "EntrateAssegno=" + Ins.EntrateAssegno.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                }else{
                    sqlSet = sqlSet + "EntrateAssegno=0,";
                }


                sqlSet = sqlSet + "IdLavoro=" + Ins.IdLavoro.ToString() + ",";
                sqlSet = sqlSet + "IdTecnico=" + Ins.IdTecnico.ToString() + " ";
                // Example: Tipo "A", only Entrate 12 set, IdLavoro 3, IdTecnico 7 and IdCassa 9
                // give update cassatecnico set Tipo='A',
                // data=NULL,Entrate=12,Uscite=0,EntratePos=0,EntrateAssegno=0,IdLavoro=3,IdTecnico=7
                // where IdCassa = 9.
                sqlCmd = "update cassatecnico set " + sqlSet + " where IdCassa = " + Ins.IdCassa.ToString();


                
                //chiamata al centralino
                if (ua.isInternetNo())
                {
                    // The command is sent only when ua.isInternetNo() returns true; otherwise the
                    // update reports false without contacting the server.
                    RetVal = ua.operazioneSuServer(sqlCmd);
                }
                else
                {
                    RetVal = false;
                }
            }catch (Exception){
                RetVal = false;
            }
            return RetVal;
        }

        public bool InscassaTecnico(ref CassaTecnicoDAL ins)
        {
            new ConfiguraMobile().Riattiva(false);
            bool RetVal = false;
            try{
                
                string tIns = "";
                string tVal = "";

                //salvo le sole colonne alimentate
                if (ins.Data.GetValueOrDefault() != System.DateTime.MinValue){
                    tIns = tIns + "Data,";
                    tVal = tVal + "'" + ins.Data.Value.ToString("yyyy-MM-dd") + " '," ;
                }

                if (ins.Tipo != null){
                    tIns = tIns + "Tipo,";
                    tVal = tVal + "'" + MySqlHelper.EscapeString(ins.Tipo) + "',";
                }
                if (ins.Descrizione != null)
                {
                    tIns = tIns + "Descrizione,";
                    tVal = tVal + "'" + MySqlHelper.EscapeString(ins.Descrizione) + "',";
                }
                if (ins.NumeroDocumento != null)
                {
                    tIns = tIns + "NumeroDocumento,";
                    tVal = tVal + "'" + MySqlHelper.EscapeString(ins.NumeroDocumento) + "',";
                }


                // Optional columns come first, then the fixed ones; the value list follows the
                // same order, with null amounts written as 0.
                String SqlCmd = " INSERT INTO cassatecnico(";
                SqlCmd = SqlCmd + tIns;
                SqlCmd = SqlCmd + "Entrate, ";
                SqlCmd = SqlCmd + "Uscite, ";
                SqlCmd = SqlCmd + "EntratePos, ";
                SqlCmd = SqlCmd + "EntrateAssegno, ";
                SqlCmd = SqlCmd + "IdLavoro, ";
                SqlCmd = SqlCmd + "IdTecnico ";
                SqlCmd = SqlCmd + ") VALUES (" ;
                SqlCmd = SqlCmd + tVal;
                SqlCmd = SqlCmd + ins.Entrate.GetValueOrDefault().ToString(MySqlFormat.DoubleFormatInfo) + ",";
                SqlCmd = SqlCmd + ins.Uscite.GetValueOrDefault().ToString(MySqlFormat.DoubleFormatInfo) + ",";
                SqlCmd = SqlCmd + ins.EntratePos.GetValueOrDefault().ToString(MySqlFormat.DoubleFormatInfo) + ",";
                SqlCmd = SqlCmd + ins.EntrateAssegno.GetValueOrDefault().ToString(MySqlFormat.DoubleFormatInfo) + ",";
                SqlCmd = SqlCmd + ins.IdLavoro.ToString() + ",";
                SqlCmd = SqlCmd + ins.IdTecnico.ToString();
                SqlCmd = SqlCmd + ")";
                              
                // Unlike the update, no isInternetNo check is made before sending.
                RetVal = ua.operazioneSuServer(SqlCmd);

                // The new key is parsed from ua.pubId; if it doesn't parse, the exception is
                // caught and the method returns false, whatever the server call returned.
                int id = int.Parse((ua.pubId).ToString());
                ins.IdCassa = id; //questa è la chiave autonumerica dell'inserimento corrente
                
                

            } catch (Exception) {
                RetVal = false;
            }
            return RetVal;
        }
    }
}
