/*
 * sqlite-net maps this class to a table keyed by the caller-supplied text IdComune.
 */
using SQLite;

namespace App.Garvedor.Domain
{
    public class Comuni
    {
        [PrimaryKey]
        public string IdComune { get; set; }
        public string Descrizione { get; set; }
        public string Cap { get; set; }
        public string Prov { get; set; }
        public string Durezza { get; set; }

    }
}
