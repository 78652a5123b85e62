/*
 * Flattened receipt row for lists and offline storage, stored through SQLite-net attributes. It
 * carries the receipt's own fields plus copied client and intervento fields, a total and a line
 * count, so a list can be shown without loading the related records.
 */
using SQLite;
using System;

namespace App.Garvedor.Domain
{
    public class ScontrinoListItem
    {
        /// <summary>
        /// IdOffline is the local key that SQLite assigns on insert. Id is a separate column that
        /// the table does not generate.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int IdOffline { get; set; }
        public int Id { get; set; }
        public int IdDitta { get; set; }
        public string? CodiceFiscale { get; set; } = null!;
        public int TipoPagamento { get; set; }
        public string? CodiceLotteria { get; set; }
        /// <summary>
        /// Stampato is an sbyte status, and DaStampare is a separate bool.
        /// </summary>
        public sbyte Stampato { get; set; }
        public bool DaStampare { get; set; }
        public string? Risposta { get; set; }
        public string? Operatore { get; set; } = null!;
        /// <summary>
        /// The date appears twice: Data as a DateTime and DataOra as free text.
        /// </summary>
        public DateTime Data { get; set; }
        public string? DataOra { get; set; }
        public string Documento { get; set; } = null!;
        public bool Contabilizza { get; set; }
        public int ClienteId { get; set; }
        public string? ClienteRagioneSociale { get; set; }
        public string? ClienteNome { get; set; }
        public string? ClienteCognome { get; set; }
        public int InterventoId { get; set; }
        public string? InterventoData { get; set; }
        public string? InterventoNumeroProtocollo { get; set; }
        public double Totale { get; set; }
        public int RighiCount { get; set; }
    }
}
