/*
 * sqlite-net maps this class to a table named after it, with an auto-incremented Id; apart from
 * the int IdLavoroOffline, every other column, hours and costs included, is text.
 */
using SQLite;

namespace App.Garvedor.Domain
{
    public class GiornataCostiDipendenti
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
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
        public string daOra { get; set; }
        public string aOra { get; set; }
        public string DescrizioneCosto { get; set; }
        public string IdLavoro { get; set; }
        /// <summary>
        /// IdLavoroOffline is an int that defaults to 0, kept alongside the text IdLavoro; the two
        /// are separate columns with no link kept here.
        /// </summary>
        public int IdLavoroOffline { get; set; }
        public string Tecnico { get; set; }
        public string oreLavorative2 { get; set; }
        public string daOra2 { get; set; }
        /// <summary>
        /// TotoreLavorative is stored, not computed: nothing here adds oreLavorative and
        /// oreLavorative2 into it.
        /// </summary>
        public string TotoreLavorative { get; set; }
        public string aOra2 { get; set; }
        public string IdGiornata { get; set; }        
        public string Modificato { get; set; }
        public string Sincronizzato { get; set; }
    }
}
