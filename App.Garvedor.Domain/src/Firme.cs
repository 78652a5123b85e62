/*
 * sqlite-net maps this class to a table named after it; all ids are ints, defaulting to 0 when
 * unset, and both Firma columns are text.
 */
using SQLite;

namespace App.Garvedor.Domain
{
    public class Firme
    {
        /// <summary>
        /// The blank line does not detach the attribute, so Id is still the auto-incremented key.
        /// </summary>
        [PrimaryKey, AutoIncrement]

        public int Id { get; set; }
        public int IdDatabase { get; set; }
        public int IdInterventoOffline { get; set; }
        public int IdGiornataOffline { get; set; }
        public int IdRapportoOffline { get; set; }
        public string tipo { get; set; }
        public int idDocumento { get; set; }
        public int IdLavoro { get; set; }
        public int IdGiornata { get; set; }
        public int IdRapporto { get; set; }
        public int IdTecnico { get; set; }
        public string FirmaCliente { get; set; }
        public string FirmaTecnico { get; set; }
    }
}
