/*
 * Writes one checklist item's CheckLavorazione value to cantierigiornatechecklist on the server,
 * keyed by IdCheckList. GiornataDAL.SincronizzaUpdLavorazioni fills both properties and calls it
 * for each row.
 */
using App.Garvedor.mysql.Resources.DataHelper;
using System;

namespace App.Garvedor.mysql
{
    public class GiornataLavorazioneDAL
    {
        private UtilityArchivi ua = new UtilityArchivi();

        public int IdCheckList { get; set; }
        public int IdCantiere { get; set; }
        public int IdGiornata { get; set; }
        public int CheckLavorazione { get; set; }

        /// <summary>
        /// Uses only Ins.IdCheckList and Ins.CheckLavorazione. Riattiva runs before the try, so its
        /// exceptions propagate, while SQL failures return false.
        /// </summary>
        public bool UpdGiornataLavorazione(ref GiornataLavorazioneDAL Ins)
        {
            ConfiguraMobile cmob = new ConfiguraMobile();
            cmob.Riattiva(false);
            bool ris = false;
            try
            {
                string @fields = "";
                fields += "CheckLavorazione=" + Ins.CheckLavorazione.ToString() + " ";
                string sqlQuery = " Update  cantierigiornatechecklist SET ";
                sqlQuery += fields;
                sqlQuery += " where IdCheckList =" + Ins.IdCheckList.ToString();

                ris = ua.operazioneSuServer(sqlQuery);
            }
            catch (Exception exc)
            {
                ris = false;
            }
            return ris;
        }
    }
}
