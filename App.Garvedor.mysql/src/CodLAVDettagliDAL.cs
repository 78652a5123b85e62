/*
 * Builds INSERT and UPDATE statements for the codlavdettaglio table from the properties of a
 * CodLAVDettagliDAL passed by reference, then runs them through ua.operazioneSuServer. Text is
 * escaped with MySqlHelper.EscapeString, and numbers are formatted with
 * MySqlFormat.DoubleFormatInfo before being joined into the SQL string. After an insert, the
 * parsed ua.pubId is stored back as IDlavorodettaglio, the key the update uses in its WHERE
 * clause. Any exception makes either method return false.
 */
using System;
using MySql.Data.MySqlClient;

namespace App.Garvedor.mysql
{
    /// <summary>
    /// Each instance holds one row's values; the methods take every value from their argument and
    /// use this instance only for ua.
    /// </summary>
    public class CodLAVDettagliDAL
    {
        private UtilityArchivi ua = new UtilityArchivi();
        public int IDlavorodettaglio { get; set; }
        public int IDlavoro { get; set; }
        public string ricambio { get; set; }
        public double? quantita { get; set; }
        public DateTime? data { get; set; }
        public string DESLAV { get; set; }
        public string scaricato { get; set; }
        public int IDArticolo { get; set; }
        public Double? Importo { get; set; }
        public Double IVA { get; set; }
        public Double Sconto { get; set; }
        public string UM { get; set; }
        public int Idiva { get; set; }
        public double? TotaleAcquistoNetto { get; set; }
        //--------- Inserimento 
        public bool InsCODLAVDettagli(ref CodLAVDettagliDAL ins)
        {

            bool isTrue = false;

            try
            {
                // Only columns that have a value are added. Each one goes into ListaCampi and
                // valoriCampi in the same order, each ending with a comma, so the fixed columns
                // that follow line up with their values.
                string valoriCampi = "";
                string ListaCampi = "";
                {
                    if (ins.ricambio != null) { ListaCampi += "ricambio,"; valoriCampi = valoriCampi + "'" + MySqlHelper.EscapeString(ins.ricambio) + "',"; }

                    // A null date or DateTime.MinValue leaves the data column out of the INSERT
                    // entirely.
                    if (ins.data != null && ins.data != DateTime.MinValue)
                    {
                        ListaCampi += "data,";
                        valoriCampi = valoriCampi + "'" + ins.data?.ToString("yyyy-MM-dd") + " ',";
                    }

                    if (ins.DESLAV != null)
                    {
                        ListaCampi += "DESLAV,";
                        valoriCampi = valoriCampi + "'" + MySqlHelper.EscapeString(ins.DESLAV) + "',";
                    }

                    // scaricato is always listed, and a null value becomes 'N'. Example: ricambio
                    // "A" with data, DESLAV and UM null gives "ricambio,scaricato," and
                    // "'A','N',".
                    if (ins.scaricato != null) { ListaCampi += "scaricato,"; valoriCampi = valoriCampi + "'" + MySqlHelper.EscapeString(ins.scaricato) + "',"; } else { ListaCampi += "scaricato,"; valoriCampi += "'N',"; }

                    if (ins.UM != null) { ListaCampi += "UM,"; valoriCampi = valoriCampi + "'" + MySqlHelper.EscapeString(ins.UM) + "',"; }
                }

                string sqlStr = " INSERT INTO codlavdettaglio(";
                sqlStr += ListaCampi;
                sqlStr += "quantita , ";
                sqlStr += "IDArticolo, ";
                sqlStr += "Importo, ";
                sqlStr += "IVA, ";
                sqlStr += "Sconto, ";
                sqlStr += "Idiva, ";
                sqlStr += "TotaleAcquistoNetto, ";
                sqlStr += "IDlavoro ";
                sqlStr += ") VALUES (";
                sqlStr += valoriCampi;
                // If quantita, Importo or TotaleAcquistoNetto is null, .Value throws, the catch
                // returns false and no statement is sent.
                sqlStr += ins.quantita.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                sqlStr += ins.IDArticolo + ",";
                sqlStr += ins.Importo.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                sqlStr += ins.IVA.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                sqlStr += ins.Sconto.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                sqlStr += ins.Idiva + ",";
                sqlStr += ins.TotaleAcquistoNetto.Value.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                sqlStr += ins.IDlavoro;
                sqlStr += ")";

                isTrue = ua.operazioneSuServer(sqlStr);
                // isTrue is already set when the key is parsed, so a ua.pubId that is not an int
                // returns false even if the insert ran.
                int pubid = int.Parse(ua.pubId.ToString());
                ins.IDlavorodettaglio = pubid;
            }
            catch (System.Exception)
            {
                isTrue = false;
            }

            return isTrue;
        }

        public bool UpdCODLAVDettagli(ref CodLAVDettagliDAL Ins)
        {
            // The insert method does not make this call.
            ConfiguraMobile configur = new ConfiguraMobile();
            configur.Riattiva(false);

            bool isTrue = false;

            try
            {
                string valori = "";
                {
                    // Null text fields are skipped and keep their stored value, while a null date
                    // writes data=NULL. DateTime.MinValue is not filtered here and is written as
                    // 0001-01-01.
                    if (Ins.ricambio != null) { valori = valori + "ricambio='" + MySqlHelper.EscapeString(Ins.ricambio) + "',"; }

                    if (Ins.data != null) { valori = valori + " data='" + MySqlHelper.EscapeString((Ins.data?.ToString("yyyy-MM-dd"))) + "',"; } else { valori += " data=NULL,"; }

                    if (Ins.DESLAV != null) { valori = valori + "DESLAV='" + MySqlHelper.EscapeString(Ins.DESLAV) + "',"; }

                    if (Ins.scaricato != null) { valori = valori + "scaricato='" + MySqlHelper.EscapeString(Ins.scaricato) + "',"; }

                    if (Ins.UM != null) { valori = valori + "UM='" + MySqlHelper.EscapeString(Ins.UM) + "',"; }

                    valori = valori + "IDlavoro=" + Ins.IDlavoro + ",";

                    // A null quantita or Importo is written as 0, but a null TotaleAcquistoNetto
                    // is written as NULL.
                    if (Ins.quantita != null) { valori = valori + "quantita=" + Ins.quantita?.ToString(MySqlFormat.DoubleFormatInfo) + ","; } else { valori += "quantita=0,"; }

                    valori = valori + "IDArticolo=" + Ins.IDArticolo + ",";
                    if (Ins.Importo != null) { valori = valori + "Importo=" + Ins.Importo?.ToString(MySqlFormat.DoubleFormatInfo) + ","; } else { valori += "Importo=0,"; }

                    valori = valori + "IVA=" + Ins.IVA.ToString(MySqlFormat.DoubleFormatInfo) + ",";

                    valori = valori + "Sconto=" + Ins.Sconto.ToString(MySqlFormat.DoubleFormatInfo) + ",";
                    valori = valori + "Idiva=" + Ins.Idiva + ",";
                    if (Ins.TotaleAcquistoNetto != null) { valori = valori + "TotaleAcquistoNetto=" + Ins.TotaleAcquistoNetto?.ToString(MySqlFormat.DoubleFormatInfo) + ","; } else { valori += "TotaleAcquistoNetto=NULL,"; }


                }

                string sqlStr = " Update  codlavdettaglio SET ";
                sqlStr += valori;
                // Every assignment ends with a comma, so the last one is stripped before the WHERE
                // clause is appended.
                sqlStr = sqlStr.TrimEnd().TrimEnd(',');
                sqlStr = sqlStr + " where IDlavorodettaglio =" + Ins.IDlavorodettaglio;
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
