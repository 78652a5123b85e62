/*
 * Row model for a sqlite-net table of flat report records, where every field, readings included,
 * is stored as text.
 */
using SQLite;

namespace App.Garvedor.Domain
{
    public class RapportoRTC2
    {
        /// <summary>
        /// SQLite assigns Id on insert through AutoIncrement, so a new record carries 0 until
        /// saved.
        /// </summary>
        [PrimaryKey]
        [AutoIncrement]
        public int Id { get; set; }
        public string Apparecchio { get; set; }
        public string Indirizzo { get; set; }
        public string Cliente { get; set; }
        public string idApparecchio { get; set; }
        public string DataInterv { get; set; }
        public string DalleOre { get; set; }
        public string AlleOre { get; set; }
        /// <summary>
        /// Clima readings and the circuit number are strings, so any conversion to numbers happens
        /// where records are read or written.
        /// </summary>
        public string ClimaSurriscaldamento { get; set; }
        public string ClimaSottoraffreddamento { get; set; }
        public string ClimaTCondensa { get; set; }
        public string ClimaTEvaporazione { get; set; }
        public string ClimaTIngLatoEst { get; set; }
        public string ClimaTUscLatoEst { get; set; }
        public string ClimaTIngLatoUtente { get; set; }
        public string ClimaTUscLatoUtente { get; set; }
        public string ClimaNumeroCircuito { get; set; }
        public string PotenzaAssorbita { get; set; }
        public string osservazioni { get; set; }
        public string raccomandazioni { get; set; }
        public string prescrizioni { get; set; }
        public string Tecnico { get; set; }
        public string Bollino { get; set; }
        /// <summary>
        /// Chiuso and Bollino are free text, with no allowed values enforced here.
        /// </summary>
        public string Chiuso { get; set; }

    }
}
