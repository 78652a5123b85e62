/*
 * Bundles one intervento with its company, client, machine, signatures, VAT codes, detail lines
 * and employee costs as a single data set for a report. Every collection property is backed by a
 * list that the setters keep non-null, so readers can enumerate CodiciIva, Righi and
 * CostiDipendenti without null checks.
 */
using System.Collections.Generic;
using System.Linq;

namespace App.Garvedor.Domain.Reports
{
    public class InterventoReportDataSet
    {
        private Interventi intervento = new();
        private List<tbIva> codiciIva = new();
        private List<InterventiDettagli> righi = new();
        private List<InterventiDipendenti> costiDipendenti = new();
        /// <summary>
        /// A null assignment stores a fresh empty Interventi. The getter's fallback instance is not
        /// stored, so changes to it would be lost.
        /// </summary>
        public Interventi Intervento { get => intervento ?? new(); set => intervento = value ?? new(); }
        /// <summary>
        /// Ditta, Cliente, Macchina and Firme have no default and stay null until assigned.
        /// </summary>
        public DittaReportDataSet Ditta { get; set; }
        public Rubrica Cliente { get; set; }
        public RapportoControllo Macchina { get; set; }
        public Firme Firme { get; set; }
        /// <summary>
        /// The setter copies the incoming sequence with ToList, so later changes to the caller's
        /// collection do not reach this data set. The getter returns the stored list itself, so
        /// adding to it changes the data set.
        /// </summary>
        public ICollection<tbIva> CodiciIva { get => codiciIva ?? new List<tbIva>(); set => codiciIva = value?.ToList() ?? new List<tbIva>(); }
        public ICollection<InterventiDettagli> Righi { get => righi ?? new List<InterventiDettagli>(); set => righi = value?.ToList() ?? new List<InterventiDettagli>(); }
        public ICollection<InterventiDipendenti> CostiDipendenti { get => costiDipendenti ?? new List<InterventiDipendenti>(); set => costiDipendenti = value?.ToList() ?? new List<InterventiDipendenti>(); }
    }
}
