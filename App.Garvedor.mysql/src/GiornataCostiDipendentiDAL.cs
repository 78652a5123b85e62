/*
 * Writes the same CostiDipendenti columns as CodLAVDipendentiDAL, building INSERT and UPDATE text
 * from a GiornataCostiDipendentiDAL passed by reference. It sends that text through
 * ua.operazioneSuServer after calling configur.Riattiva(false). Amounts are formatted with
 * MySqlFormat.DoubleFormatInfo instead of fixed two-decimal text. The update builds its SET list
 * without a trailing comma, so it needs no trimming. The insert parses ua.pubId into
 * IDCostiDipendenti, the key the update targets, and any exception gives a false result.
 */
using System;
using MySql.Data.MySqlClient;

namespace App.Garvedor.mysql
{
    /// <summary>
    /// One CostiDipendenti row per instance; only ua is used from this, and all values come from
    /// the argument.
    /// </summary>
    public class GiornataCostiDipendentiDAL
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
        public bool InsGiornataDipendenti(ref GiornataCostiDipendentiDAL ins)
        {

            // Called before the try block, so an exception thrown here is not turned into a false
            // result.
            ConfiguraMobile configur = new ConfiguraMobile();
            configur.Riattiva(false);

            bool isTrue = false;

            try
            {
                // Optional columns are appended to ListaCampi and valoriCampi together, name and
                // literal in the same position, each with a trailing comma that the fixed columns
                // rely on.
                string valoriCampi = "";
                string ListaCampi = "";
                {
                    // Both null and DateTime.MinValue count as no date and omit Giorno from the
                    // INSERT.
                    if (ins.Giorno != null && ins.Giorno != DateTime.MinValue)
                    {
                        ListaCampi += "Giorno,";
                        valoriCampi = valoriCampi + "'" + ins.Giorno?.ToString("yyyy-MM-dd") + " ',";
                    }

                    // Null text fields are left out of the statement rather than written as NULL
                    // or as empty text.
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

                // The fixed columns follow the optional ones. Their values are appended below in
                // this same order, ending with IdGiornata without a comma, so the count of names
                // and values always matches.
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
                // Unlike the F2 formatting in CodLAVDipendentiDAL, the number of digits written
                // here depends on MySqlFormat.DoubleFormatInfo.
                sqlStr += ins.ImportoCostoOra.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                sqlStr += ins.ImportoCostoGiorno.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                sqlStr += ins.costoOraStraordinario.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                sqlStr += ins.PAGHE.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                sqlStr += ins.IdLavoro + ",";
                sqlStr += ins.IdGiornata;
                sqlStr += ")";

                isTrue = ua.operazioneSuServer(sqlStr);

                // The insert result is already in isTrue, but a ua.pubId that does not parse as an
                // int still ends in the catch and returns false.
                int pubid = int.Parse(ua.pubId.ToString());
                ins.IDCostiDipendenti = pubid;
            }

            catch (System.Exception)
            {
                isTrue = false;
            }

            return isTrue;
        }

        public bool UpdGiornataDipendenti(ref GiornataCostiDipendentiDAL Ins)
        {
            ConfiguraMobile configur = new ConfiguraMobile();
            configur.Riattiva(false);

            bool isTrue = false;

            try
            {
                string valori = "";
                {
                    // A null Giorno clears the column with NULL; any other value, including
                    // DateTime.MinValue, is written as yyyy-MM-dd.
                    if (Ins.Giorno != null) { valori = valori + " Giorno='" + MySqlHelper.EscapeString((Ins.Giorno?.ToString("yyyy-MM-dd"))) + "',"; } else { valori += " Giorno=NULL,"; }

                    // Null text fields add no assignment, so their stored values are left as they
                    // are.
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

                    // Keys and amounts are always assigned; an unset one overwrites the column
                    // with 0.
                    valori = valori + "IDRegistro=" + Ins.IDRegistro + ",";

                    valori = valori + "IDDipendente=" + Ins.IDDipendente + ",";

                    valori = valori + "IDCantiere=" + Ins.IDCantiere + ",";
                    valori = valori + "ImportoCostoOra=" + Ins.ImportoCostoOra.ToString(MySqlFormat.DoubleFormatInfo) + ",";

                    valori = valori + "ImportoCostoGiorno=" + Ins.ImportoCostoGiorno.ToString(MySqlFormat.DoubleFormatInfo) + ",";

                    valori = valori + "costoOraStraordinario=" + Ins.costoOraStraordinario.ToString(MySqlFormat.DoubleFormatInfo) + ",";

                    valori = valori + "PAGHE=" + Ins.PAGHE.ToString(MySqlFormat.DoubleFormatInfo) + ",";

                    valori = valori + "IdLavoro=" + Ins.IdLavoro + ",";

                    // The last assignment ends with a space, not a comma. That is why, unlike
                    // UpdCODLAVDipendenti, the string goes to the WHERE clause without trimming.
                    // Any assignment added after it needs a comma first.
                    valori = valori + "IdGiornata=" + Ins.IdGiornata + " ";
                }

                string sqlStr = " Update  CostiDipendenti SET ";
                sqlStr += valori;
                // The row is matched only by IDCostiDipendenti, as stored by
                // InsGiornataDipendenti.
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
