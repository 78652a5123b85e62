/*
 * Plain data holder with no table attributes: three int ids, a DateTime, a bool Letto and four
 * text fields, all freely settable.
 */
using System;

namespace App.Garvedor.Domain
{
    public class AppMessaggi
    {
        public int IdMessaggio { get; set; }
        public int IdCliente { get; set; }
        public int IdRisposta { get; set; }
        public string Nominativo { get; set; }
        public DateTime DataOra { get; set; }
        public string TestoMessaggio { get; set; }
        public string LinkFoto { get; set; }
        public bool Letto { get; set; }
        public string Avviso { get; set; }
    }
}
