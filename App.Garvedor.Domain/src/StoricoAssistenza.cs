/*
 * Table row for one past service call, kept in SQLite under a local auto-increment Id. The job,
 * client and machine references are strings, and so are the dates, status and payment amounts. Any
 * sorting by date or any arithmetic on the amounts has to parse them first.
 */
using SQLite;

namespace App.Garvedor.Domain
{
    public class StoricoAssistenza
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string IdLavoro { get; set; }
        public string IdCliente { get; set; }
        public string IdMacchina { get; set; }
        public string Data { get; set; }
        public string? oradata { get; set; }
        public string numero { get; set; }
        public string Tecnico { get; set; }
        public string MotivoChiamata { get; set; }
        public string AnomaliaRiscontrata { get; set; }
        public string DescrizioneIntervento { get; set; }
        public string InterventoSospeso { get; set; }
        public string StatoIntervento { get; set; }
        public string NrRicevuta { get; set; }
        public string DataRicevuta { get; set; }
        public string? pagato { get; set; }
        public string? tipoPagamento { get; set; }
        public string? ImportoAcconto { get; set; }
        public string? ImportoRicevuta { get; set; }
    }
}
