/*
 * sqlite-net maps this class to a table named after it; Id is an auto-incremented int and every
 * other column is text, including hours, flags, times and coordinates.
 */
using SQLite;

namespace App.Garvedor.Domain
{
    public class GiornateCantiere
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        /// <summary>
        /// IdGiornata and IdCantiere are text columns without keys or constraints, so duplicates
        /// and empty values are accepted.
        /// </summary>
        public string IdGiornata { get; set; }
        public string IdCantiere { get; set; }
        public string IdMezzo { get; set; }
        public string IdCliente { get; set; }
        public string Stato { get; set; }
        public string Aperto { get; set; }
        public string Nominativo { get; set; }
        public string Cantiere { get; set; }
        public string indirizzo { get; set; }
        public string telefono { get; set; }
        public string telefono2 { get; set; }
        public string AnnotazioneRientro { get; set; }
        public string AnnotazioneUscita { get; set; }
        public string Tecnico { get; set; }
        public string IdTecnico { get; set; }
        /// <summary>
        /// The four ck fields are plain strings, so no fixed set of values is enforced.
        /// </summary>
        public string ckLavorazione { get; set; }
        public string ckDipendenti { get; set; }
        public string ckMerce { get; set; }
        public string ckAttezzatura { get; set; }
        public string oreLavorazionicantiere { get; set; }
        public string OreLavorate { get; set; }
        public string OreResidue { get; set; }
        public string StatoMobile { get; set; }
        public string Modificato { get; set; }
        public string Sincronizzato { get; set; }
        /// <summary>
        /// Start and end coordinate pairs are unparsed text, filled and read independently of
        /// StartDate, OraArrivo and OraFine.
        /// </summary>
        public string StartDate { get; set; }
        public string latStartDate { get; set; }
        public string lonStartDate { get; set; }
        public string latEndDate { get; set; }
        public string lonEndDate { get; set; }
        public string OraArrivo { get; set; }
        public string OraFine { get; set; }
    }
}
