/*
 * Stores one employee cost entry for a job in SQLite, with hours, hourly and daily rates, and
 * start and end times as text. Interventi.CalcolaOreLavorate reads only daOra and aOra from it to
 * work out the hours between them.
 */
using SQLite;

namespace App.Garvedor.Domain
{
    public class InterventiDipendenti
    {
        [PrimaryKey, AutoIncrement]public int Id { get; set; }
        public string IDCostiDipendenti { get; set; }
        public string IDRegistro { get; set; }
        public string IDDipendente { get; set; }
        public string IDCantiere { get; set; }
        public string Giorno { get; set; }
        public string oreLavorative { get; set; }
        public string ImportoCostoOra { get; set; }
        public string ImportoCostoGiorno { get; set; }
        public string orestraordinario { get; set; }
        public string costoOraStraordinario { get; set; }
        public string PAGHE { get; set; }
        /// <summary>
        /// Start time; it and aOra must both pass ParseHelper.IsTime, otherwise the hours come out
        /// as 0.
        /// </summary>
        public string daOra { get; set; }
        public string aOra { get; set; }
        public string DescrizioneCosto { get; set; }
        public string IdLavoro { get; set; }
        public int IdLavoroOffline { get; set; }
        public string Tecnico { get; set; }
        public string oreLavorative2 { get; set; }
        /// <summary>
        /// CalcolaOreLavorate does not read daOra2 or aOra2, so this second time span is not part
        /// of its result.
        /// </summary>
        public string daOra2 { get; set; }
        public string TotoreLavorative { get; set; }
        public string aOra2 { get; set; }
        public string IdGiornata { get; set; }
        public string Modificato { get; set; }
        public string Sincronizzato { get; set; }
    }
}
