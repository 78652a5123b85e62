/*
 * Row model for a sqlite-net table of flat report records, where every field, times and
 * measurements included, is held as text.
 */
using SQLite;

namespace App.Garvedor.Domain
{
    public class RapportoRTC1
    {
        /// <summary>
        /// With PrimaryKey and AutoIncrement, SQLite assigns Id on insert, so a new record has 0
        /// until saved.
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
        /// Measurements are strings, so nothing is parsed or validated on storage, and mixed-case
        /// names such as temp_fumi become column names as written.
        /// </summary>
        public string temp_fumi { get; set; }
        public string Temp_Amb { get; set; }
        public string O2 { get; set; }
        public string Co2 { get; set; }
        public string Bacharach { get; set; }
        public string Co { get; set; }
        public string RenConPotNom { get; set; }
        public string Nox { get; set; }
        public string Temp_Mandata { get; set; }
        public string osservazioni { get; set; }
        public string raccomandazioni { get; set; }
        public string prescrizioni { get; set; }
        public string Tecnico { get; set; }
        public string Bollino { get; set; }
        public string Chiuso { get; set; }

    }
}
