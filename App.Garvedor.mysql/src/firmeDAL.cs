/*
 * Holds one tb_firme row, the FirmaCliente and FirmaTecnico byte arrays plus the ids they belong
 * to, and writes it to the server through UtilityArchivi. Insert and Update build the statement
 * text by hand and embed the byte arrays as hexadecimal literals from BytesToHexString. Insert
 * reads the generated key back from ua.pubId into the object passed in.
 */
namespace App.Garvedor.mysql
{
    using System;

    public class firmeDAL
    {
        UtilityArchivi ua = new UtilityArchivi();
        public int id { get; set; }

        public int IdLavoro { get; set; }

        public int IdTecnico { get; set; }

        public int IdAgenda { get; set; }

        public int IdGiornata { get; set; }

        public int IdRapporto { get; set; }

        public string tipo { get; set; }


        public byte[] FirmaCliente { get; set; }

        public byte[] FirmaTecnico { get; set; }



        /// <summary>
        /// Writes two uppercase hex digits per byte: {0x0A, 0xFF} becomes "0AFF", and with the "0x"
        /// prefix added by callers, "0x0AFF" is read by MySQL as binary. An empty array gives an
        /// empty string, so callers only call this when the length is above zero.
        /// </summary>
        string BytesToHexString(byte[] input)
        {
            string returnValue = string.Empty;
            foreach (byte byteValue in input)
            {
                returnValue += string.Format("{0:X2}", byteValue);

            }
            return returnValue;
        }



        public bool Insert(ref firmeDAL Ins)
        {
            bool ret = false;

            try
            {
                string sValori = "";
                string sChiavi = "";

                // Single quotes are doubled, and the escaped text is written back into Ins.tipo,
                // so the caller's object holds the doubled form afterwards.
                if (Ins.tipo != null)
                {
                    Ins.tipo = Ins.tipo.Replace("'", "''");
                    sChiavi = sChiavi + "tipo,";
                    sValori = sValori + "'" + Ins.tipo + "',";
                }

                // A null or empty array leaves the column out of the insert entirely.
                if ((Ins.FirmaTecnico?.Length ?? 0) > 0)
                {
                    sChiavi = sChiavi + "FirmaTecnico,";
                    sValori = sValori + "0x" + BytesToHexString(Ins.FirmaTecnico) + ",";
                }

                if ((Ins.FirmaCliente?.Length ?? 0) > 0)
                {
                    sChiavi = sChiavi + "FirmaCliente,";
                    sValori = sValori + "0x" + BytesToHexString(Ins.FirmaCliente) + ",";
                }


                // The optional columns and values each end in a comma, and the fixed id columns
                // follow in the same order in both lists. With tipo and FirmaTecnico set, this
                // gives "(tipo,FirmaTecnico,IdLavoro, …) VALUES ('x',0x…,…)".
                string strQry = " INSERT INTO tb_firme(";
                strQry = strQry + sChiavi;
                strQry = strQry + "IdLavoro, ";
                strQry = strQry + "IdRapporto, ";
                strQry = strQry + "IdTecnico, ";
                strQry = strQry + "IdAgenda ";
                strQry = strQry + ") VALUES (";
                strQry = strQry + sValori;
                strQry = strQry + Ins.IdLavoro + ",";
                strQry = strQry + Ins.IdRapporto + ",";
                strQry = strQry + Ins.IdTecnico + ",";
                strQry = strQry + Ins.IdAgenda;
                strQry = strQry + ")";

                ret = ua.operazioneSuServer(strQry);
                // The generated key is stored in Ins.id. A parse failure is caught here, and ret
                // keeps whatever the server call returned.
                int i = int.Parse(ua.pubId.ToString());
                Ins.id = i;
            }
            catch (Exception)
            {

            }

            return ret;
        }

        public bool Update(ref firmeDAL Ins)
        {
            bool ret = false;
            try
            {
                string sValori = "";
                if (Ins.tipo != null)
                {
                    Ins.tipo = Ins.tipo.Replace("'", "''");
                    sValori = sValori + " tipo='" + Ins.tipo + "',";
                }
                // Unlike Insert, a null or empty array writes NULL, which clears a signature
                // already stored in the row.
                sValori = sValori + " FirmaTecnico=" + (((Ins.FirmaTecnico?.Length ?? 0) > 0) ? "0x" + BytesToHexString(Ins.FirmaTecnico) : "NULL") + ", ";
                sValori = sValori + " FirmaCliente=" + (((Ins.FirmaCliente?.Length ?? 0) > 0) ? "0x" + BytesToHexString(Ins.FirmaCliente) : "NULL") + ", ";

                string strQry = " Update  tb_firme SET ";
                strQry = strQry + sValori;
                strQry = strQry + "IdLavoro =" + Ins.IdLavoro.ToString().Replace(".", "").Replace(",", ".") + ",";
                strQry = strQry + "IdRapporto =" + Ins.IdRapporto.ToString().Replace(".", "").Replace(",", ".") + ",";
                strQry = strQry + "IdAgenda =" + Ins.IdAgenda.ToString().Replace(".", "").Replace(",", ".") + ",";
                strQry = strQry + "IdTecnico =" + Ins.IdTecnico.ToString().Replace(".", "").Replace(",",".");
                // The row is selected by Ins.id, which Insert filled in from the generated key.
                strQry = strQry + " where id =" + Ins.id;
                ret = ua.operazioneSuServer(strQry);
            }
            catch
            {
                ret = false;
            }

            return ret;
        }
    }
}
