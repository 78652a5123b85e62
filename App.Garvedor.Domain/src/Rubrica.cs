/*
 * Stores a contact record as a sqlite-net row, and adds a one-line label built from its name and
 * address fields plus a comparison delegated to a shared helper.
 */
using SQLite;

namespace App.Garvedor.Domain
{
    public class Rubrica
    {
        /// <summary>
        /// No AutoIncrement, so Id must be set before insert, and a duplicate Id makes the insert
        /// fail.
        /// </summary>
        [PrimaryKey]
        public int Id { get; set; }
        public string Rag_Soc { get; set; }
        public string Indirizzo { get; set; }
        public string Numero { get; set; }
        public string Scala { get; set; }
        public string Piano { get; set; }
        public string Citofono { get; set; }
        public string Interno { get; set; }
        public string Comune { get; set; }
        public string Provincia { get; set; }
        public string Cap { get; set; }
        public string Zona { get; set; }
        public string Telefono { get; set; }
        public string Cellulare { get; set; }
        public string Email { get; set; }
        public string CodFis { get; set; }
        public string PIva { get; set; }
        public string Parcheggio { get; set; }
        public string ZTL { get; set; }
        public string Km { get; set; }
        public string CodiceDestinatario { get; set; }
        public string Pec { get; set; }

        /// <summary>
        /// Both are text, so their values are not constrained here.
        /// </summary>
        public string Modificato { get; set; }
        public string Sincronizzato { get; set; }
    }

    public static class RubricaExtensions
    {
        /// <summary>
        /// Fields are joined with " - ", and Numero and its comma appear only when non-empty: R, V,
        /// 5, C, 00100, PR gives "R - V, 5 - C - 00100 - PR". Other null fields leave their
        /// separators in place, and a null cliente throws.
        /// </summary>
        public static string GetDisplay(this Rubrica cliente)
        {
            return cliente.Rag_Soc + " - " + cliente.Indirizzo + (!string.IsNullOrEmpty(cliente.Numero) ? ", " + cliente.Numero : "") + " - " + cliente.Comune + " - " + cliente.Cap + " - " + cliente.Provincia;
        }

        /// <summary>
        /// Passes both records unchanged to ModelHelper.AreDifferent and returns its result.
        /// </summary>
        public static bool AreDifferent(this Rubrica cliente, Rubrica other)
            => AlveRen.GarveDor.Domain.Helpers.ModelHelper.AreDifferent(cliente, other);
    }
}
