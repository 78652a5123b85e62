/*
 * A single sqlite-net row of receipt settings: four fixed department slots, limits and company
 * details, all stored as text.
 */
using SQLite;

namespace App.Garvedor.Domain
{
    public class ScontriniConfigurazioni
    {
        /// <summary>
        /// No AutoIncrement, so the caller supplies Id.
        /// </summary>
        [PrimaryKey]
        public int Id { get; set; }
        public string Reparto1 { get; set; }
        public string Reparto2 { get; set; }
        public string Reparto3 { get; set; }
        public string Reparto4 { get; set; }
        /// <summary>
        /// Both limits are strings, so converting them to numbers is left to the code that reads
        /// them.
        /// </summary>
        public string MaxCaratteri { get; set; }
        public string MaxImporto { get; set; }
        public string RagioneSociale { get; set; }
        public string Via { get; set; }
        public string Comune { get; set; }
        public string PartitaIva { get; set; }
        public string Telefono { get; set; }
        public string Matricola { get; set; }
    }
}
