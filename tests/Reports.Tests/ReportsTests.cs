using AlveRen.Domain.SeedWork.ValueOptions;
using App.Garvedor.Domain;
using App.Garvedor.Domain.Reports;
using App.Garvedor.mysql.Helpers;
using AlveRen.GarveDor.Reports.IText7.Helpers;
using AlveRen.GarveDor.Reports.IText7.Reports.Interventi;
using System.Text.RegularExpressions;
using UglyToad.PdfPig;

namespace Reports.Tests;

/// <summary>
/// Each report family built through the app's report helper from a data set, read back from the PDF:
/// the data it was given is on its pages, A4 pages each say "x di y" of the true page count, strips are one page.
/// </summary>
public class ReportsTests
{
    private static readonly DittaReportDataSet Ditta = new() { RagioneSociale = "Termoidraulica Bianchi", PartitaIva = "01234567890" };

    [Theory]
    [InlineData("A4")]
    [InlineData("80mm")]
    public void Intervento_prints_customer_every_line_and_total(string pageSize)
    {
        const int righi = 90;
        var dataSet = new InterventoReportDataSet
        {
            Intervento = new Interventi { NrRicevuta = "INT-4711", data = "12/03/2024", deslav = "Pulizia bruciatore", AnagraficaCliente = "Rossi Mario" },
            Ditta = Ditta,
            Cliente = new Rubrica { Rag_Soc = "Rossi Mario", Indirizzo = "Via Garibaldi", Numero = "7", Comune = "Torino" },
            Righi = Enumerable.Range(1, righi).Select(i => new InterventiDettagli { DESLAV = $"Ricambio{i}", quantita = "1", Importo = "10" }).ToList(),
        };

        var pages = Pages(ReportHelper.GetReportIntervento(dataSet, "PDF", pageSize));

        AssertPaging(pages, pageSize);
        Assert.Contains("INT-4711", pages[0]);
        Assert.Contains("Rossi Mario", pages[0]);
        // Every line once, none lost or doubled where a page ends.
        var printed = pages.SelectMany(p => p.Split(' ')).Where(w => w.StartsWith("Ricambio")).ToList();
        Assert.Equal(Enumerable.Range(1, righi).Select(i => $"Ricambio{i}"), printed);
        // A job with technicians' hours and no parts still prints the hours.
        var soloOre = new InterventoReportDataSet { Intervento = dataSet.Intervento, Ditta = Ditta, CostiDipendenti = [new InterventiDipendenti { Tecnico = "Verdi", daOra = "08:00", aOra = "10:30" }] };
        Assert.Contains("Verdi", string.Join(" ", Pages(ReportHelper.GetReportIntervento(soloOre, "PDF", pageSize))));
        // The A4 report sums the lines; the strip shows no totals.
        if (pageSize != "A4") return;
        Assert.Contains("Netto a pagare 900,00€", string.Join(" ", pages));
        // Made twice by one report object, the second lays out as the first (the header is not added to the margin again).
        var report = new InterventoA4Report(dataSet);
        Assert.Equal(Top(report.GetReport(), "Ricambio1"), Top(report.GetReport(), "Ricambio1"));
    }

    [Fact]
    public void Company_header_without_a_company_still_builds_with_the_second_site_line()
    {
        Assert.NotNull(DocumentoHelper.A4.GetIntestazioneDittaBlock(null, true, 500));
    }

    [Theory]
    [InlineData("A4")]
    [InlineData("80mm")]
    public void Scontrino_prints_its_lines_and_the_VAT_they_include(string pageSize)
    {
        var dataSet = new ScontrinoReportDataSet
        {
            NumeroDocumento = "0042-0007",
            DataOraCreazione = new DateTime(2024, 3, 12, 10, 30, 0),
            MetodoPagamento = new ValueDisplay<int>(1, "Contanti"),
            Righi =
            [
                new ScontriniDettagli { Descrizione = "Manutenzione caldaia", Quantita = 1, Prezzo = 118.34, IdReparto = 1 },
                new ScontriniDettagli { Descrizione = "Pellet", Quantita = 1, Prezzo = 66, IdReparto = 2 },
            ],
            Configurazioni = new ScontrinoConfigurazioniReportDataSet { Reparto1CodiceIva = new tbIva { Iva = "22" }, Reparto2CodiceIva = new tbIva { Iva = "10" } },
        };

        var pages = Pages(ReportHelper.GetReportScontrino(dataSet, "PDF", pageSize).IfFail(e => throw e));

        Assert.Single(pages);
        Assert.Contains("Manutenzione caldaia", pages[0]);
        Assert.Contains("0042-0007", pages[0]);
        // The prices include VAT: 118,34 at 22 % holds 21,34, 66,00 at 10 % holds 6,00.
        Assert.Contains("DI CUI IVA 27,34", pages[0]);
    }

    [Theory]
    [InlineData(1, "rptRTC1_no_frazione")]
    [InlineData(1, "CryRTC1")]
    [InlineData(1, "rptRTC1_PDR")]
    [InlineData(1, "rptRTC1_emiliaromagna")]
    [InlineData(1, "rptRTC1_lombardia")]
    [InlineData(1, "rptRTC1_piemonte")]
    [InlineData(1, "rptRTC1_veneto")]
    [InlineData(1, "RcmApparecchioGas")]
    [InlineData(2, "rptRTC2_italia")]
    [InlineData(2, "rptRTC2_emiliaromagna")]
    [InlineData(2, "rptRTC2_lombardia")]
    [InlineData(2, "rptRTC2_piemonte")]
    [InlineData(3, "RappScambiatoreSItalia")]
    [InlineData(3, "RappScambiatoreSLombardia")]
    [InlineData(4, "rptBiomassa_italia")]
    [InlineData(4, "rptBiomassaCompleto")]
    [InlineData(4, "rptBiomassa_lombardia")]
    [InlineData(4, "rptBiomassa_piemonte")]
    public void Rapporto_di_controllo_prints_company_and_notes(int tipo, string modelloStampa)
    {
        foreach (var pageSize in new[] { "A4", "80mm" })
        {
            var pages = Pages(Rct(tipo)(RctDataSet(), modelloStampa, "PDF", pageSize).IfFail(e => throw e));

            AssertPaging(pages, pageSize);
            var text = string.Join(" ", pages);
            Assert.Contains("Termoidraulica Bianchi", text);
            Assert.Contains("Nessuna anomalia", text);
            // The technician and the plant manager sign once.
            Assert.Single(Regex.Matches(text, "Firma tecnico"));
        }
    }

    [Theory]
    [InlineData("rptRTC2_italia")]
    [InlineData("rptRTC2_emiliaromagna")]
    [InlineData("rptRTC2_lombardia")]
    [InlineData("rptRTC2_piemonte")]
    public void Rapporto_di_controllo_clima_prints_the_circuit_number(string modelloStampa)
    {
        var dataSet = RctDataSet();
        dataSet.ClimaNumeroCircuito = 2;
        dataSet.TemperaturaUscitaFluidoLatoUtenze = 7.5;

        var text = string.Join(" ", Pages(ReportHelper.GetReportRct2(dataSet, modelloStampa, "PDF", "A4").IfFail(e => throw e)));

        Assert.Contains("7,50 °C 2", text);
    }

    [Fact]
    public void Rapporto_di_controllo_without_a_report_for_its_model_is_an_error()
    {
        Assert.True(ReportHelper.GetReportRct2(RctDataSet(), "rptRTC2_veneto", "PDF", "A4").IsFaulted);
    }

    private static Func<RapportoControlloReportDataSet, string, string, string, LanguageExt.Common.Result<byte[]>> Rct(int tipo) => tipo switch
    {
        1 => ReportHelper.GetReportRct1,
        2 => ReportHelper.GetReportRct2,
        3 => ReportHelper.GetReportRct3,
        _ => ReportHelper.GetReportRctBiomassa,
    };

    private static RapportoControlloReportDataSet RctDataSet() => new()
    {
        Data = new DateTime(2024, 3, 12),
        ResponsabileCognome = "Rossi",
        ResponsabileNome = "Mario",
        IndirizzoVia = "Via Garibaldi",
        IndirizzoNumeroCivico = "7",
        IndirizzoComuneNome = "Torino",
        Matricola = "MAT-99812",
        Modello = "Eco 24",
        Osservazioni = "Nessuna anomalia",
        Ditta = Ditta,
    };

    /// <summary>An A4 report numbers each page "x di y" of its true count; a strip is a single page.</summary>
    private static void AssertPaging(List<string> pages, string pageSize)
    {
        if (pageSize != "A4")
        {
            Assert.Single(pages);
            return;
        }
        for (var i = 0; i < pages.Count; i++) Assert.Contains($"{i + 1} di {pages.Count}", pages[i]);
    }

    private static double Top(byte[] pdf, string word)
    {
        using var document = PdfDocument.Open(pdf);
        return document.GetPage(1).GetWords().First(w => w.Text == word).BoundingBox.Top;
    }

    private static List<string> Pages(byte[] pdf)
    {
        using var document = PdfDocument.Open(pdf);
        return document.GetPages().Select(p => string.Join(" ", p.GetWords().Select(w => w.Text))).ToList();
    }
}
