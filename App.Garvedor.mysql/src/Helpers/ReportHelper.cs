/*
 * Four tables map each control-report family's print model names, matched without regard to letter
 * case, to a pair of builders. GetReportRct1, GetReportRct2, GetReportRct3 and
 * GetReportRctBiomassa each pick their own table and share GetReportRct, which looks up the model
 * and then calls either the strip builder or the A4 builder. IsStrip decides the page: only a page
 * size equal to ReportPageSize.Strip80mm, case ignored, gives the strip, and any other value, null
 * included, gives A4. Receipts and control reports return failures as a failed Result, while
 * interventions return their bytes directly.
 */
using System;
using System.Collections.Generic;
using AlveRen.GarveDor.Domain.Aggregates.RapportiControllo;
using AlveRen.GarveDor.Domain.Reports;
using AlveRen.GarveDor.Reports.IText7.Reports.Interventi;
using AlveRen.GarveDor.Reports.IText7.Reports.RapportiControllo;
using AlveRen.GarveDor.Reports.IText7.Reports.Scontrini;
using App.Garvedor.Domain;
using App.Garvedor.Domain.Reports;
using LanguageExt.Common;

namespace App.Garvedor.mysql.Helpers
{
    /// <summary>
    /// Builds a report as PDF bytes: the report class is chosen by the print model and the page size, the
    /// 80 mm strip or else A4. PDF is the only format the reports write, so format chooses nothing.
    /// </summary>
    public static class ReportHelper
    {
        /// <summary>
        /// Each builder takes the data set and returns the PDF bytes; the table lambdas create a
        /// new report object on every call, so no report object is reused across reports.
        /// </summary>
        private delegate byte[] RctReport(RapportoControlloReportDataSet dataSet);

        // Print model -> (A4 report, 80 mm report). The gas appliance model is offered with the type 1 models.
        private static readonly Dictionary<string, (RctReport A4, RctReport Strip)> rct1Reports = new(StringComparer.OrdinalIgnoreCase)
        {
            [Rct1ModelloStampaValues.Rct1Italia.Value] = (d => new Rct1ItaliaA4Report(d).GetReport(), d => new Rct1ItaliaMiniReport(d).GetReport()),
            [Rct1ModelloStampaValues.Rct1ItaliaFrazione.Value] = (d => new Rct1ItaliaFrazioneA4Report(d).GetReport(), d => new Rct1ItaliaFrazioneMiniReport(d).GetReport()),
            [Rct1ModelloStampaValues.Rct1ItaliaPdr.Value] = (d => new Rct1ItaliaPdrA4Report(d).GetReport(), d => new Rct1ItaliaPdrMiniReport(d).GetReport()),
            [Rct1ModelloStampaValues.Rct1EmiliaRomagna.Value] = (d => new Rct1EmiliaRomagnaA4Report(d).GetReport(), d => new Rct1EmiliaRomagnaMiniReport(d).GetReport()),
            [Rct1ModelloStampaValues.Rct1Lombardia.Value] = (d => new Rct1LombardiaA4Report(d).GetReport(), d => new Rct1LombardiaMiniReport(d).GetReport()),
            [Rct1ModelloStampaValues.Rct1Piemonte.Value] = (d => new Rct1PiemonteA4Report(d).GetReport(), d => new Rct1PiemonteMiniReport(d).GetReport()),
            [Rct1ModelloStampaValues.Rct1Veneto.Value] = (d => new Rct1VenetoA4Report(d).GetReport(), d => new Rct1VenetoMiniReport(d).GetReport()),
            [RcmApparecchioGasModelloStampaValues.RcmApparecchioGas.Value] = (d => new RcmApparecchioGasA4Report(d).GetReport(), d => new RcmApparecchioGasMiniReport(d).GetReport()),
        };

        /// <summary>
        /// Type 2 print models; a model that appears only in another table, such as a type 1 model,
        /// finds no entry here and gives NotSupportedException.
        /// </summary>
        private static readonly Dictionary<string, (RctReport A4, RctReport Strip)> rct2Reports = new(StringComparer.OrdinalIgnoreCase)
        {
            [Rct2ModelloStampaValues.Rct2Italia.Value] = (d => new Rct2ItaliaA4Report(d).GetReport(), d => new Rct2ItaliaMiniReport(d).GetReport()),
            [Rct2ModelloStampaValues.Rct2EmiliaRomagna.Value] = (d => new Rct2EmiliaRomagnaA4Report(d).GetReport(), d => new Rct2EmiliaRomagnaMiniReport(d).GetReport()),
            [Rct2ModelloStampaValues.Rct2Lombardia.Value] = (d => new Rct2LombardiaA4Report(d).GetReport(), d => new Rct2LombardiaMiniReport(d).GetReport()),
            [Rct2ModelloStampaValues.Rct2Piemonte.Value] = (d => new Rct2PiemonteA4Report(d).GetReport(), d => new Rct2PiemonteMiniReport(d).GetReport()),
        };

        /// <summary>
        /// Type 3 print models: there are only two entries, so any other model gets the
        /// not-supported error.
        /// </summary>
        private static readonly Dictionary<string, (RctReport A4, RctReport Strip)> rct3Reports = new(StringComparer.OrdinalIgnoreCase)
        {
            [Rct3ModelloStampaValues.Rct3Italia.Value] = (d => new Rct3ItaliaA4Report(d).GetReport(), d => new Rct3ItaliaMiniReport(d).GetReport()),
            [Rct3ModelloStampaValues.Rct3Lombardia.Value] = (d => new Rct3LombardiaA4Report(d).GetReport(), d => new Rct3LombardiaMiniReport(d).GetReport()),
        };

        /// <summary>
        /// Biomass print models; as in the other tables, keys match regardless of letter case.
        /// </summary>
        private static readonly Dictionary<string, (RctReport A4, RctReport Strip)> rctBiomassaReports = new(StringComparer.OrdinalIgnoreCase)
        {
            [RctBiomassaModelloStampaValues.RctBiomassaItalia.Value] = (d => new RctBiomassaItaliaA4Report(d).GetReport(), d => new RctBiomassaItaliaMiniReport(d).GetReport()),
            [RctBiomassaModelloStampaValues.RctBiomassaCompleto.Value] = (d => new RctBiomassaCompletoA4Report(d).GetReport(), d => new RctBiomassaCompletoMiniReport(d).GetReport()),
            [RctBiomassaModelloStampaValues.RctBiomassaLombardia.Value] = (d => new RctBiomassaLombardiaA4Report(d).GetReport(), d => new RctBiomassaLombardiaMiniReport(d).GetReport()),
            [RctBiomassaModelloStampaValues.RctBiomassaPiemonte.Value] = (d => new RctBiomassaPiemonteA4Report(d).GetReport(), d => new RctBiomassaPiemonteMiniReport(d).GetReport()),
        };

        /// <summary>The intervention reports catch their own errors and then return no bytes.</summary>
        public static byte[] GetReportIntervento(InterventoReportDataSet dataSet, string format, string pageSize)
        {
            // Unlike the other methods there is no catch here, so whatever the report class throws
            // reaches the caller; format is never read.
            return IsStrip(pageSize) ? new InterventoMiniReport(dataSet).GetReport() : new InterventoA4Report(dataSet).GetReport();
        }

        public static Result<byte[]> GetReportScontrino(ScontrinoReportDataSet dataSet, string format, string pageSize)
        {
            try
            {
                // The bytes convert implicitly into a successful Result; format, as in every
                // method here, is ignored.
                return IsStrip(pageSize) ? new ScontrinoStripeReport(dataSet).GetReport() : new ScontrinoA4Report(dataSet).GetReport();
            }
            catch (Exception ex)
            {
                // An exception from the report's constructor or from GetReport becomes a failed
                // Result instead of propagating.
                return new Result<byte[]>(ex);
            }
        }

        /// <summary>
        /// The four RCT methods differ only in the table they hand to GetReportRct.
        /// </summary>
        public static Result<byte[]> GetReportRct1(RapportoControlloReportDataSet dataSet, string modelloStampa, string format, string pageSize)
        {
            return GetReportRct(rct1Reports, dataSet, modelloStampa, pageSize);
        }

        public static Result<byte[]> GetReportRct2(RapportoControlloReportDataSet dataSet, string modelloStampa, string format, string pageSize)
        {
            return GetReportRct(rct2Reports, dataSet, modelloStampa, pageSize);
        }

        public static Result<byte[]> GetReportRct3(RapportoControlloReportDataSet dataSet, string modelloStampa, string format, string pageSize)
        {
            return GetReportRct(rct3Reports, dataSet, modelloStampa, pageSize);
        }

        public static Result<byte[]> GetReportRctBiomassa(RapportoControlloReportDataSet dataSet, string modelloStampa, string format, string pageSize)
        {
            return GetReportRct(rctBiomassaReports, dataSet, modelloStampa, pageSize);
        }

        /// <summary>A print model with no report of its own (such as RCT 2 Veneto) or a report that fails gives an error.</summary>
        private static Result<byte[]> GetReportRct(Dictionary<string, (RctReport A4, RctReport Strip)> reports, RapportoControlloReportDataSet dataSet, string modelloStampa, string pageSize)
        {
            // Null is replaced by "" because Dictionary.TryGetValue throws on a null key; the
            // lookup ignores letter case through the table's comparer.
            if (!reports.TryGetValue(modelloStampa ?? "", out var report))
            {
                // The message quotes the model as it was passed, so a null model shows empty
                // quotes.
                return new Result<byte[]>(new NotSupportedException($"Nessun report per il modello di stampa '{modelloStampa}'"));
            }
            try
            {
                // Each entry holds both builders but only the one chosen by IsStrip runs; for
                // example, a page size equal to Strip80mm in different letter case still picks the
                // strip.
                return IsStrip(pageSize) ? report.Strip(dataSet) : report.A4(dataSet);
            }
            catch (Exception ex)
            {
                // Covers any exception thrown by the chosen builder while it builds the report.
                return new Result<byte[]>(ex);
            }
        }

        private static bool IsStrip(string pageSize)
        {
            // The static string.Equals accepts null, so a null page size compares unequal and
            // selects A4.
            return string.Equals(pageSize, ReportPageSize.Strip80mm, StringComparison.OrdinalIgnoreCase);
        }
    }
}
