/*
 * Maps one service job to a SQLite row, with almost every value kept as text, and adds static
 * helpers that turn that text into hours and money totals. Each helper parses its strings with
 * ParseHelper, works in doubles, and by default rounds to two decimals with midpoints away from
 * zero. CalcolaTotaleIvaInclusa adds the job-level charges to the line total from
 * CalcolaTotaleRighiIvaInclusa. The three line-item methods share one per-line formula and differ
 * only in the VAT factor. The helpers keep no state and read only their arguments.
 */
using AlveRen.GarveDor.Domain.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using SQLite;

namespace App.Garvedor.Domain;
/// <summary>
/// Because amounts, rates and dates are strings, every calculation parses them first; text that
/// fails to parse falls back to ParseHelper's default instead of throwing.
/// </summary>
public class Interventi
{
    /// <summary>
    /// SQLite assigns the key on insert, so a new, unsaved job has Id 0.
    /// </summary>
    [PrimaryKey, AutoIncrement]public int Id { get; set; }
    public string IdLavoro { get; set; }
    public string IDcliente { get; set; }
    public string IDMACCHINA { get; set; }
    public string numero { get; set; }
    public string data { get; set; }
    public string deslav { get; set; }
    public string path_foto { get; set; }
    public string Anomalia { get; set; }
    public string desaltro { get; set; }
    public string TipoMovimento { get; set; }
    public string Operatore { get; set; }
    public string IDAGENDA { get; set; }
    public string OraData { get; set; }
    public string AnomaliaRiscontrata { get; set; }
    /// <summary>
    /// Net labour amount; CalcolaTotaleIvaInclusa adds the job's IVA rate to it.
    /// </summary>
    public string ImportoLavoro { get; set; }
    public string fatturata { get; set; }
    public string SospesoNope { get; set; }
    public string AmPm { get; set; }
    public string Tecnico { get; set; }
    public string InterventoSospeso { get; set; }
    public string nrInterventi { get; set; }
    public string oreI1 { get; set; }
    public string oreI2 { get; set; }
    public string oreI3 { get; set; }
    public string DataI2 { get; set; }
    public string DataI3 { get; set; }
    public string NrRicevuta { get; set; }
    public string DataRicevuta { get; set; }
    /// <summary>
    /// Receipt amount that CalcolaSaldo reduces by Acconto.
    /// </summary>
    public string ImportoRicevuta { get; set; }
    /// <summary>
    /// VAT percentage as text, e.g. "22", applied to ImportoLavoro and Importochiamata; unlike
    /// line-item rates, it is not clamped.
    /// </summary>
    public string IVA { get; set; }
    public string oreI4 { get; set; }
    public string OraChiamata { get; set; }
    public string dataChiamata { get; set; }
    public string ImportoPasto { get; set; }
    public string ImportoOreManodopera { get; set; }
    public string nrKm { get; set; }
    public string eurokm { get; set; }
    public string Importokm { get; set; }
    public string ImportoVarie { get; set; }
    /// <summary>
    /// Also taxed at the job's IVA rate, not at a rate of its own.
    /// </summary>
    public string Importochiamata { get; set; }
    public string fatturare { get; set; }
    public string IDContratto { get; set; }
    public string Pagato { get; set; }
    public string DataInserimento { get; set; }
    public string TipoContatto { get; set; }
    public string TipoIntervento { get; set; }
    public string nrCommessa { get; set; }
    public string TipoCommessa { get; set; }
    public string Numeroriferimento { get; set; }
    public string IdAnnota { get; set; }
    public string IdIvaBollino { get; set; }
    /// <summary>
    /// Taxed at the rate the caller passes as bollinoAliquotaIva, not at IVA.
    /// </summary>
    public string ImportoBollino { get; set; }
    public string IdMobile { get; set; }
    public string AnagraficaCliente { get; set; }
    public string IdPAgamento { get; set; }
    public string IdDeposito { get; set; }
    public string Idiva { get; set; }

    public string AnagraficaIndirizzo { get; set; }
    public string AnagraficaNumero { get; set; }
    public string AnagraficaCap { get; set; }
    public string AnagraficaComune { get; set; }
    public string AnagraficaProvincia { get; set; }

    public string AnagraficaCodiceFiscale { get; set; }
    public string AnagraficaPartitaIva { get; set; }
    public string ContrattoSiNo { get; set; }
    public string ChiamateIncluse { get; set; }
    public string anagraficaTelefono { get; set; }
    public string anagraficaCellulare { get; set; }
    public string TipoReferente { get; set; }
    public string Referente { get; set; }
    public string Proprietario { get; set; }
    public string Annotazioni { get; set; }
    public string TotCostiIvaCompresa { get; set; }
    public string TotRicambiIvaCompresa { get; set; }
    public string TipoAttivitaAltro { get; set; }

    public string Tipo { get; set; }
    public string IdDitta { get; set; }
    public string IdFattura { get; set; }
    public string Prot { get; set; }
    public string Dataacconto { get; set; }
    public string Acconto { get; set; }
    public string IdRegistroFgas { get; set; }
    public string TipoAttivita { get; set; }
    public string IdGiornata { get; set; }
    public string lat { get; set; }
    public string lon { get; set; }
    public string StartDate { get; set; }
    public string latStartDate { get; set; }
    public string lonStartDate { get; set; }
    public string EndDate { get; set; }
    public string latEndDate { get; set; }
    public string lonEndDate { get; set; }
    public string Informazioni { get; set; }
    public string TipoIncasso { get; set; }
    public string Parcheggio { get; set; }
    public string ZTL { get; set; }
    public string Km { get; set; }
    public string Piano { get; set; }
    public string Interno { get; set; }
    public string Scala { get; set; }
    public string IdCantiere { get; set; }
    public string IdNota { get; set; }
    public string OraApertura { get; set; }
    public string OraChiusura { get; set; }
    public string OraFirma { get; set; }
    public string Modificato { get; set; }
    public string Sincronizzato { get; set; }

    /// <summary>
    /// Shared defaults for every helper's optional rounding parameters.
    /// </summary>
    private const int FractionalDigitsDefault = 2;
    private const MidpointRounding MidpointRoundingDefault = MidpointRounding.AwayFromZero;

    /// <summary>
    /// Returns aOra minus daOra in hours, or 0 when either one fails ParseHelper.IsTime. For
    /// example, 08:30 to 12:45 is 4h15m, so TotalHours is 4.25. If aOra comes before daOra, the
    /// result is negative.
    /// </summary>
    public static double CalcolaOreLavorate(
        InterventiDipendenti costoDipendente,
        bool round = true,
        int fractionalDigits = FractionalDigitsDefault,
        MidpointRounding midpointRounding = MidpointRoundingDefault)
    {
        var ss = new TimeSpan();
        // Stays 0.0 when the time check fails, so invalid times count as no hours worked.
        var content = 0.0;

        if (ParseHelper.IsTime(costoDipendente.daOra) && ParseHelper.IsTime(costoDipendente.aOra))
        {
            var dataOraTemp = costoDipendente.daOra;
            var ixs = ParseHelper.ParseTimeSpanOrDefault(dataOraTemp);
            var arrivo = costoDipendente.aOra;
            ss = ParseHelper.ParseTimeSpanOrDefault(arrivo);
            var differenza = ss - ixs;
            content = differenza.TotalHours;
        }

        if (!round)
            return content;

        return Math.Round(content, fractionalDigits, midpointRounding);
    }

    /// <summary>
    /// Job total including VAT. Labour and the call charge use intervento.IVA, the stamp uses
    /// bollinoAliquotaIva, and each line uses its own rate. Example: ImportoLavoro 100 at 22 gives
    /// 122, Importochiamata 10 gives 12.2, ImportoBollino 2 at 0 gives 2, and lines worth 50 bring
    /// the total to 186.2.
    /// </summary>
    public static double CalcolaTotaleIvaInclusa(
        Interventi intervento,
        IEnumerable<InterventiDettagli> righi,
        double bollinoAliquotaIva,
        bool round = true,
        int fractionalDigits = FractionalDigitsDefault,
        MidpointRounding midpointRounding = MidpointRoundingDefault)
    {
        var intervIva = ParseHelper.ParseDoubleOrDefault(intervento.IVA);
        var content = ParseHelper.ParseDoubleOrDefault(intervento.ImportoLavoro) * (100 + intervIva) / 100;
        var varie = ParseHelper.ParseDoubleOrDefault(intervento.Importochiamata) * (100 + intervIva) / 100;
        var bollino = ParseHelper.ParseDoubleOrDefault(intervento.ImportoBollino) * (100 + bollinoAliquotaIva) / 100;
        // Passes the rounding settings through, so when round is true each line is rounded on its
        // own before the lines are summed.
        var totaleRighi = CalcolaTotaleRighiIvaInclusa(righi, round, fractionalDigits, midpointRounding);

        // Rounds each part before adding them, so the total equals the sum of the rounded parts
        // that are shown.
        if (round)
        {
            content = Math.Round(content, fractionalDigits, midpointRounding);
            varie = Math.Round(varie, fractionalDigits, midpointRounding);
            bollino = Math.Round(bollino, fractionalDigits, midpointRounding);
        }

        var totale = content + varie + bollino + totaleRighi;

        if (!round)
            return totale;

        return Math.Round(totale, fractionalDigits, midpointRounding);
    }

    /// <summary>
    /// Each line adds Importo × quantita × (1 − Sconto/100) × (1 + IVA/100). For example, Importo
    /// 10, quantita 3, Sconto 10 and IVA 22 give 30 × 0.9 × 1.22 = 32.94.
    /// </summary>
    public static double CalcolaTotaleRighiIvaInclusa(
        IEnumerable<InterventiDettagli> righi,
        bool round = true,
        int fractionalDigits = FractionalDigitsDefault,
        MidpointRounding midpointRounding = MidpointRoundingDefault)
    {
        var content = 0.0;

        // A null or empty sequence gives 0. Count() enumerates the sequence once, and the foreach
        // enumerates it a second time.
        if (righi != null && righi.Count() > 0)
        {
            foreach (InterventiDettagli r in righi)
            {
                var magg = ParseHelper.ParseDoubleOrDefault(r.Sconto);
                var iva = ParseHelper.ParseDoubleOrDefault(r.IVA);
                // Clamping keeps the discount between 0 and 100: a negative discount cannot raise
                // the price, and 150 becomes 100, which sets the line to 0.
                var scontoCalcolo = (100 - Math.Clamp(magg, 0, 100)) / 100;
                var percIvaCalcolo = (100 + Math.Clamp(iva, 0, 100)) / 100;
                var importo = ParseHelper.ParseDoubleOrDefault(r.Importo);
                var quantita = ParseHelper.ParseDoubleOrDefault(r.quantita);
                var riga = importo * quantita * scontoCalcolo * percIvaCalcolo;
                // Rounds per line, so the total can differ from rounding only the unrounded sum.
                content += round ? Math.Round(riga, fractionalDigits, midpointRounding) : riga;
            }
        }

        if (!round)
            return content;

        return Math.Round(content, fractionalDigits, midpointRounding);
    }

    /// <summary>
    /// Same per-line formula with no VAT: the earlier example gives 30 × 0.9 = 27.00.
    /// </summary>
    public static double CalcolaTotaleRighi(
        IEnumerable<InterventiDettagli> righi,
        bool round = true,
        int fractionalDigits = FractionalDigitsDefault,
        MidpointRounding midpointRounding = MidpointRoundingDefault)
    {
        var content = 0.0;

        if (righi != null && righi.Count() > 0)
        {
            foreach (InterventiDettagli r in righi)
            {
                var magg = ParseHelper.ParseDoubleOrDefault(r.Sconto);
                var scontoCalcolo = (100 - Math.Clamp(magg, 0, 100)) / 100;
                var importo = ParseHelper.ParseDoubleOrDefault(r.Importo);
                var quantita = ParseHelper.ParseDoubleOrDefault(r.quantita);
                var riga = importo * quantita * scontoCalcolo;
                content += round ? Math.Round(riga, fractionalDigits, midpointRounding) : riga;
            }
        }

        if (!round)
            return content;

        return Math.Round(content, fractionalDigits, midpointRounding);
    }

    /// <summary>
    /// The VAT part alone of the line items, after the discount: CalcolaTotaleRighiIvaInclusa
    /// less CalcolaTotaleRighi.
    /// </summary>
    public static double CalcolaTotaleIvaRighi(
        IEnumerable<InterventiDettagli> righi,
        bool round = true,
        int fractionalDigits = FractionalDigitsDefault,
        MidpointRounding midpointRounding = MidpointRoundingDefault)
    {
        var content = 0.0;

        if (righi != null && righi.Count() > 0)
        {
            foreach (InterventiDettagli r in righi)
            {
                var magg = ParseHelper.ParseDoubleOrDefault(r.Sconto);
                var iva = ParseHelper.ParseDoubleOrDefault(r.IVA);
                var scontoCalcolo = (100 - Math.Clamp(magg, 0, 100)) / 100;
                // The factor is the rate alone, so 22 gives 0.22, and the example line gives 27 ×
                // 0.22 = 5.94.
                var percIvaCalcolo = Math.Clamp(iva, 0, 100) / 100;
                var importo = ParseHelper.ParseDoubleOrDefault(r.Importo);
                var quantita = ParseHelper.ParseDoubleOrDefault(r.quantita);
                var riga = importo * quantita * scontoCalcolo * percIvaCalcolo;
                content += round ? Math.Round(riga, fractionalDigits, midpointRounding) : riga;
            }
        }

        if (!round)
            return content;

        return Math.Round(content, fractionalDigits, midpointRounding);
    }

    /// <summary>
    /// Receipt amount minus deposit, e.g. 150 − 50 = 100, always rounded to two decimals away from
    /// zero.
    /// </summary>
    public static double CalcolaSaldo(
        Interventi intervento,
        bool round = true,
        int fractionalDigits = FractionalDigitsDefault,
        MidpointRounding midpointRounding = MidpointRoundingDefault)
    {
        var importo = ParseHelper.ParseDoubleOrDefault(intervento.ImportoRicevuta);
        var acconto = ParseHelper.ParseDoubleOrDefault(intervento.Acconto);
        var saldo = importo - acconto;
        return Math.Round(saldo, 2, MidpointRounding.AwayFromZero);
    }
}
