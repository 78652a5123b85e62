/*
 * Builds and runs INSERT and UPDATE statements for the CostiDipendenti table from a
 * CodLAVDipendentiDAL passed by reference, sending the SQL text through ua.operazioneSuServer.
 * Both methods call configur.Riattiva(false) first, then join escaped text and numbers into one
 * string. Monetary amounts use fixed two-decimal invariant formatting. The insert parses ua.pubId
 * into IDCostiDipendenti, and the update later targets that key. Any exception makes either method
 * return false.
 */
using System;
using System.Globalization;
using MySql.Data.MySqlClient;

namespace App.Garvedor.mysql
{
    /// <summary>
    /// Carries one CostiDipendenti row; the methods read the argument's properties, not this
    /// instance's, apart from ua.
    /// </summary>
    public class CodLAVDipendentiDAL
    {
        private UtilityArchivi ua = new UtilityArchivi();
        public int IDCostiDipendenti { get; set; }
        public int IDRegistro { get; set; }
        public int IDDipendente { get; set; }
        public int IDCantiere { get; set; }
        public DateTime? Giorno { get; set; }
        public string oreLavorative { get; set; }
        public double ImportoCostoOra { get; set; }
        public double ImportoCostoGiorno { get; set; }
        public string orestraordinario { get; set; }
        public double costoOraStraordinario { get; set; }
        public double PAGHE { get; set; }
        public string daOra { get; set; }
        public string aOra { get; set; }
        public string DescrizioneCosto { get; set; }
        public int IdLavoro { get; set; }
        public string Tecnico { get; set; }
        public string oreLavorative2 { get; set; }
        public string daOra2 { get; set; }
        public string TotoreLavorative { get; set; }
        public string aOra2 { get; set; }
        public int IdGiornata { get; set; }
        //--------- Inserimento 
        public bool InsCodLAVDipendenti(ref CodLAVDipendentiDAL ins)
        {

            // This call runs before any SQL is built, so it has already happened even when the
            // insert later fails.
            ConfiguraMobile configur = new ConfiguraMobile();
            configur.Riattiva(false);

            bool isTrue = false;

            try
            {
                // Giorno and the text fields are optional. When one has a value, its name and its
                // literal are appended in step, each followed by a comma. A null text field, or a
                // Giorno that is null or DateTime.MinValue, leaves that column out.
                string valoriCampi = "";
                string ListaCampi = "";
                {
                    if (ins.Giorno != null && ins.Giorno != DateTime.MinValue)
                    {
                        ListaCampi += "Giorno,";
                        valoriCampi = valoriCampi + "'" + ins.Giorno?.ToString("yyyy-MM-dd") + " ',";
                    }

                    if (ins.oreLavorative != null) { ListaCampi += "oreLavorative,"; valoriCampi = valoriCampi + "'" + MySqlHelper.EscapeString(ins.oreLavorative) + "',"; }

                    if (ins.orestraordinario != null) { ListaCampi += "orestraordinario,"; valoriCampi = valoriCampi + "'" + MySqlHelper.EscapeString(ins.orestraordinario) + "',"; }

                    if (ins.daOra != null) { ListaCampi += "daOra,"; valoriCampi = valoriCampi + "'" + MySqlHelper.EscapeString(ins.daOra) + "',"; }

                    if (ins.aOra != null) { ListaCampi += "aOra,"; valoriCampi = valoriCampi + "'" + MySqlHelper.EscapeString(ins.aOra) + "',"; }

                    if (ins.DescrizioneCosto != null) { ListaCampi += "DescrizioneCosto,"; valoriCampi = valoriCampi + "'" + MySqlHelper.EscapeString(ins.DescrizioneCosto) + "',"; }

                    if (ins.Tecnico != null) { ListaCampi += "Tecnico,"; valoriCampi = valoriCampi + "'" + MySqlHelper.EscapeString(ins.Tecnico) + "',"; }

                    if (ins.oreLavorative2 != null) { ListaCampi += "oreLavorative2,"; valoriCampi = valoriCampi + "'" + MySqlHelper.EscapeString(ins.oreLavorative2) + "',"; }

                    if (ins.daOra2 != null) { ListaCampi += "daOra2,"; valoriCampi = valoriCampi + "'" + MySqlHelper.EscapeString(ins.daOra2) + "',"; }

                    if (ins.TotoreLavorative != null) { ListaCampi += "TotoreLavorative,"; valoriCampi = valoriCampi + "'" + MySqlHelper.EscapeString(ins.TotoreLavorative) + "',"; }

                    if (ins.aOra2 != null) { ListaCampi += "aOra2,"; valoriCampi = valoriCampi + "'" + MySqlHelper.EscapeString(ins.aOra2) + "',"; }
                }

                // The keys and the four amounts are always inserted, so an unset one is stored as
                // 0. Example: with only Tecnico "X" among the optional fields, the columns start
                // "Tecnico,IDRegistro, " and the values start "'X'," followed by IDRegistro.
                string sqlStr = " INSERT INTO CostiDipendenti(";
                sqlStr += ListaCampi;
                sqlStr += "IDRegistro, ";
                sqlStr += "IDDipendente, ";
                sqlStr += "IDCantiere, ";
                sqlStr += "ImportoCostoOra, ";
                sqlStr += "ImportoCostoGiorno, ";
                sqlStr += "costoOraStraordinario, ";
                sqlStr += "PAGHE, ";
                sqlStr += "IdLavoro, ";
                sqlStr += "IdGiornata ";
                sqlStr += ") VALUES (";
                sqlStr += valoriCampi;
                sqlStr += ins.IDRegistro + ",";
                sqlStr += ins.IDDipendente + ",";
                sqlStr += ins.IDCantiere + ",";
                // F2 with InvariantCulture gives exactly two decimals and a period separator
                // whatever the thread culture, so 7.5 becomes "7.50" and 1234.5 becomes "1234.50",
                // with no grouping.
                sqlStr += ins.ImportoCostoOra.ToString("F2", CultureInfo.InvariantCulture) + ",";
                sqlStr += ins.ImportoCostoGiorno.ToString("F2", CultureInfo.InvariantCulture) + ",";
                sqlStr += ins.costoOraStraordinario.ToString("F2", CultureInfo.InvariantCulture) + ",";
                sqlStr += ins.PAGHE.ToString("F2", CultureInfo.InvariantCulture) + ",";
                sqlStr += ins.IdLavoro + ",";
                sqlStr += ins.IdGiornata;
                sqlStr += ")";

                isTrue = ua.operazioneSuServer(sqlStr);

                // isTrue is set before this parse, so a ua.pubId that is not an int sends control
                // to the catch and returns false even though the statement may already have run.
                int pubid = int.Parse(ua.pubId.ToString());
                ins.IDCostiDipendenti = pubid;
            }

            catch (System.Exception)
            {
                isTrue = false;
            }

            return isTrue;
        }

        public bool UpdCODLAVDipendenti(ref CodLAVDipendentiDAL Ins)
        {
            ConfiguraMobile configur = new ConfiguraMobile();
            configur.Riattiva(false);

            bool isTrue = false;

            try
            {
                string valori = "";
                {
                    // A null Giorno writes NULL and clears the column. A Giorno of
                    // DateTime.MinValue is not filtered as it is in the insert and is written as
                    // 0001-01-01.
                    if (Ins.Giorno != null) { valori = valori + " Giorno='" + MySqlHelper.EscapeString((Ins.Giorno?.ToString("yyyy-MM-dd"))) + "',"; } else { valori += " Giorno=NULL,"; }

                    // Null text fields produce no assignment and keep their stored value, so this
                    // method never sets them to NULL.
                    if (Ins.oreLavorative != null) { valori = valori + "oreLavorative='" + MySqlHelper.EscapeString(Ins.oreLavorative) + "',"; }

                    if (Ins.orestraordinario != null) { valori = valori + "orestraordinario='" + MySqlHelper.EscapeString(Ins.orestraordinario) + "',"; }

                    if (Ins.daOra != null) { valori = valori + "daOra='" + MySqlHelper.EscapeString(Ins.daOra) + "',"; }

                    if (Ins.aOra != null) { valori = valori + "aOra='" + MySqlHelper.EscapeString(Ins.aOra) + "',"; }

                    if (Ins.DescrizioneCosto != null) { valori = valori + "DescrizioneCosto='" + MySqlHelper.EscapeString(Ins.DescrizioneCosto) + "',"; }

                    if (Ins.Tecnico != null) { valori = valori + "Tecnico='" + MySqlHelper.EscapeString(Ins.Tecnico) + "',"; }

                    if (Ins.oreLavorative2 != null) { valori = valori + "oreLavorative2='" + MySqlHelper.EscapeString(Ins.oreLavorative2) + "',"; }

                    if (Ins.daOra2 != null) { valori = valori + "daOra2='" + MySqlHelper.EscapeString(Ins.daOra2) + "',"; }

                    if (Ins.TotoreLavorative != null) { valori = valori + "TotoreLavorative='" + MySqlHelper.EscapeString(Ins.TotoreLavorative) + "',"; }

                    if (Ins.aOra2 != null) { valori = valori + "aOra2='" + MySqlHelper.EscapeString(Ins.aOra2) + "',"; }

                    // Keys and amounts are assigned unconditionally; any left unset on the object
                    // overwrite the row with 0.
                    valori = valori + "IDRegistro=" + Ins.IDRegistro + ",";

                    valori = valori + "IDDipendente=" + Ins.IDDipendente + ",";

                    valori = valori + "IDCantiere=" + Ins.IDCantiere + ",";
                    // Same F2 invariant formatting as the insert, so a value round-trips with two
                    // decimals.
                    valori = valori + "ImportoCostoOra=" + Ins.ImportoCostoOra.ToString("F2", CultureInfo.InvariantCulture) + ",";

                    valori = valori + "ImportoCostoGiorno=" + Ins.ImportoCostoGiorno.ToString("F2", CultureInfo.InvariantCulture) + ",";

                    valori = valori + "costoOraStraordinario=" + Ins.costoOraStraordinario.ToString("F2", CultureInfo.InvariantCulture) + ",";

                    valori = valori + "PAGHE=" + Ins.PAGHE.ToString("F2", CultureInfo.InvariantCulture) + ",";

                    valori = valori + "IdLavoro=" + Ins.IdLavoro + ",";

                    valori = valori + "IdGiornata=" + Ins.IdGiornata + ",";
                }

                string sqlStr = " Update  CostiDipendenti SET ";
                sqlStr += valori;
                // The final assignment (IdGiornata) ends with a comma, which is stripped here
                // before the WHERE clause is appended.
                sqlStr = sqlStr.TrimEnd().TrimEnd(',');
                // The row is chosen only by IDCostiDipendenti, which InsCodLAVDipendenti stores on
                // the object it inserts.
                sqlStr = sqlStr + " where IDCostiDipendenti =" + Ins.IDCostiDipendenti;
                isTrue = ua.operazioneSuServer(sqlStr);

            }

            catch (System.Exception)
            {
                isTrue = false;
            }

            return isTrue;
        }
    }

}
