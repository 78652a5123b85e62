/*
 * sqlite-net maps this class to a table keyed by the caller-supplied text Codice.
 */
using SQLite;

namespace App.Garvedor.Domain
{
    public class Combusti
    {
        [PrimaryKey] public string Codice { get; set; }
        public string Desc_Comb { get; set; }
        public string Refrigerante { get; set; }
        public string TipoFluidoCaldaia { get; set; }
        public string Gwp { get; set; }
    }
}
