/*
 * Carries the data of one receipt for a report: creation and print times, document number, tax and
 * lottery codes, payment method, print status, detail lines and optional configuration.
 */
using AlveRen.Domain.SeedWork.ValueOptions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace App.Garvedor.Domain
{
    public class ScontrinoReportDataSet
    {
        private List<ScontriniDettagli> righi = new();
        public int Id { get; set; }
        public bool StampaAttivata { get; set; }
        public string? RispostaEcr { get; set; }
        public DateTime? DataOraCreazione { get; set; }
        public DateTime? DataOraStampa { get; set; }
        public string? NumeroDocumento { get; set; }
        public string? CodiceFiscale { get; set; }
        public string? CodiceLotteria { get; set; }
        public bool Contabilizzato { get; set; }
        /// <summary>
        /// MetodoPagamento and StatoStampa wrap the same numeric types as TipoPagamento and
        /// Stampato in ScontrinoListItem.
        /// </summary>
        public ValueDisplay<int> MetodoPagamento { get; set; }
        public ValueDisplay<sbyte> StatoStampa { get; set; }
        /// <summary>
        /// Same pattern as the other report data sets: the setter copies the sequence into a new
        /// list, and null becomes an empty list.
        /// </summary>
        public ICollection<ScontriniDettagli> Righi { get => righi ?? new List<ScontriniDettagli>(); set => righi = value?.ToList() ?? new List<ScontriniDettagli>(); }
        public ScontrinoConfigurazioniReportDataSet? Configurazioni { get; set; }
    }
}
