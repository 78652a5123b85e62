/*
 * Checks the arithmetic helpers on Interventi, which total job lines and whole jobs with and
 * without VAT. It also checks how RapportoControlloHelper picks a report type and its print
 * templates, and how ConvertiNumeroTelefono turns typed phone text into a number.
 */
using App.Garvedor.Domain;
using AlveRen.GarveDor.Domain.Aggregates.RapportiControllo;

namespace Libraries.Tests;

public class AppDomainTests
{
    /// <summary>
    /// Worked nets: 50 × 2 less 10% is 90, plus 22% VAT of 19.8. Then 10 × 1 with an empty discount
    /// is 10, plus 10% VAT of 1. The totals are 100 net, 20.8 VAT and 120.8 gross.
    /// </summary>
    private static readonly InterventiDettagli[] Righi =
    {
        new InterventiDettagli { Importo = "50", quantita = "2", Sconto = "10", IVA = "22" },
        new InterventiDettagli { Importo = "10", quantita = "1", Sconto = "", IVA = "10" },
    };

    [Fact]
    public void TotalsOfTheLinesSplitIntoNetAndVatAndTheJobAddsLabourCallBollinoAndLines()
    {
        var intervento = new Interventi { ImportoLavoro = "100", Importochiamata = "10", IVA = "22", ImportoBollino = "5" };

        Assert.Equal(100, Interventi.CalcolaTotaleRighi(Righi));
        Assert.Equal(120.8, Interventi.CalcolaTotaleRighiIvaInclusa(Righi));
        Assert.Equal(20.8, Interventi.CalcolaTotaleIvaRighi(Righi));
        // 100 labour and 10 call, each with 22% VAT, give 122 + 12.2. The bollino adds 5 with no
        // VAT, and the lines add 120.8. The comparison is to two decimal places.
        Assert.Equal(122 + 12.2 + 5 + 120.8, Interventi.CalcolaTotaleIvaInclusa(intervento, Righi, 0), 2);
    }

    [Fact]
    public void RapportoControlloHelperPicksReportTypeAndPrintTemplate()
    {
        Assert.Equal(RapportoControlloTipoValues.RctBiomassa.Value, RapportoControlloHelper.GetTipoRct(1, 3));
        Assert.Equal(RapportoControlloTipoValues.Rct2.Value, RapportoControlloHelper.GetTipoRct(3, 0));
        // With these arguments no report type matches, and the result is an empty string rather
        // than null.
        Assert.Equal("", RapportoControlloHelper.GetTipoRct(2, 0));
        Assert.Equal(Rct1ModelloStampaValues.Rct1Italia.Value, RapportoControlloHelper.GetModelloStampaRctDefault(RapportoControlloTipoValues.Rct1.Value));
        // The options map a template key to its display label.
        Assert.Equal("RCT 1 Veneto", RapportoControlloHelper.GetModelloStampaRctOptions(RapportoControlloTipoValues.Rct1.Value)["rptRTC1_veneto"]);
        Assert.Equal(RctBiomassaModelloStampaValues.RctBiomassaItalia.Value, RapportoControlloHelper.GetModelloStampaRctDefault(RapportoControlloTipoValues.RctBiomassa.Value));
        Assert.Equal(4, RapportoControlloHelper.GetModelloStampaRctOptions(RapportoControlloTipoValues.RctBiomassa.Value).Count);
    }

    /// <summary>
    /// Letters map to phone-keypad digits, so "flowers" becomes 3569377. Hyphens and the plus sign
    /// are dropped, inner spaces stay, and whitespace-only text gives an empty string.
    /// </summary>
    [Theory]
    [InlineData("800-flowers", "8003569377")]
    [InlineData("+39 06 1234", "39 06 1234")]
    [InlineData("  ", "")]
    public void ConvertiNumeroTelefonoKeepsDigitsAndMapsLetters(string raw, string number)
    {
        Assert.Equal(number, ConvertiNumeroTelefono.ToNumber(raw));
    }
}
