/*
 * sqlite-net maps this class to a table keyed by caller-supplied text.
 */
using SQLite;

namespace App.Garvedor.Domain
{
    public class Installatori
    {
        [PrimaryKey]
        public string IdInstallatore { get; set; }
        public string RagioneSociale { get; set; }

    }
}
