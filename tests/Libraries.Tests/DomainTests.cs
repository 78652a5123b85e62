/*
 * Checks the domain helpers that read and write Italian-format text. It covers the price and VAT
 * arithmetic, the due-date rules for machines, display names of machine groups, and
 * property-by-property model comparison.
 */
using AlveRen.GarveDor.Domain.Aggregates.Macchine;
using AlveRen.GarveDor.Domain.Helpers;

namespace Libraries.Tests;

public class DomainTests
{
    [Fact]
    public void ParseHelperReadsItalianTextAndFallsBack()
    {
        Assert.Equal(12.5, "12,5".ParseDoubleOrDefault());
        // Thousands separators are not accepted, so grouped text gives null rather than a wrong
        // number.
        Assert.Null("1.234,5".ParseNullableDoubleOrDefault());
        Assert.Equal(new DateTime(2024, 3, 5), "05/03/2024".ParseDateOrDefault());
        Assert.Equal(new TimeSpan(9, 30, 0), "09:30".ParseTimeSpanOrDefault());
        // A single-digit hour is not taken as a time, even though "09:30" parses.
        Assert.False("9:30".IsTime());
        Assert.True("True".ParseBoolOrDefault());
        // Both correctors keep only the date, or only the hours and minutes. Text that is not a
        // time becomes empty.
        Assert.Equal("05/03/2024", "05/03/2024 10:11:12".CorreggiFormatoData());
        Assert.Equal("10:11", "10:11:12".CorreggiFormatoOra());
        Assert.Equal("", "domani".CorreggiFormatoOra());
    }

    [Fact]
    public void FormatHelperWritesItalianNumbersAndDates()
    {
        // Two decimals with a comma separator and no thousands grouping.
        Assert.Equal("1234,50", ((double?)1234.5).FormatDouble());
        Assert.Equal("05/03/2024", ((DateTime?)new DateTime(2024, 3, 5)).FormatDate());
        // DateTime.MinValue is treated as no date and formats as empty.
        Assert.Equal("", ((DateTime?)DateTime.MinValue).FormatDate());
        // A four-character string is accepted and a three-character one rejected.
        Assert.True("QUJD".IsBase64Encoded());
        Assert.False("QUJ".IsBase64Encoded());
    }

    [Fact]
    public void UnitPriceUndoesThePriceWithDiscountAndVat()
    {
        // Arguments are price, quantity, VAT and discount: 100 × 2 = 200, less 10% is 180, plus
        // 22% is 219.6. VAT alone on one unit is 90 × 0.22 = 19.8.
        var totale = CalcoloPrezziHelper.CalcolaPrezzo(100, 2, 22, 10);

        Assert.Equal(219.6, totale);
        Assert.Equal(19.8, CalcoloPrezziHelper.CalcolaIva(100, 1, 22, 10));
        // The unit price reverses the total: 219.6 / 1.22 / 0.9 / 2 = 100.
        Assert.Equal(100, CalcoloPrezziHelper.CalcolaPrezzoUnitario(totale, 2, 22, 10));
        // 80 against 100 is a 20% discount.
        Assert.Equal(20, CalcoloPrezziHelper.CalcolaPercentualeSconto(100, 80));
    }

    [Fact]
    public void MacchinaHelperReadsSealDatesAndWorksOutDueDates()
    {
        // A month/year date is read as the first of the month, and hasDay reports that no day was
        // given.
        Assert.Equal(new DateTime(2024, 3, 1), MacchinaHelper.ParseDateBollino("03/2024", out var hasDay));
        Assert.False(hasDay);
        Assert.Equal(new DateTime(2024, 3, 5), MacchinaHelper.ParseDateBollino("5/3/2024", out hasDay));
        Assert.True(hasDay);
        Assert.Null(MacchinaHelper.ParseDateBollino("marzo", out _));

        // Here the new due date is the second date plus two years. For maintenance below it is the
        // first date plus two years.
        Assert.Equal(new DateTime(2026, 4, 1), MacchinaHelper.CalcolaNuovaScadenzaAnalisi(new DateTime(2024, 3, 10), new DateTime(2024, 4, 1), 2));
        Assert.Equal(new DateTime(2026, 3, 10), MacchinaHelper.CalcolaNuovaScadenzaManutenzione(new DateTime(2024, 3, 10), new DateTime(2024, 9, 1), 2));
        // Adding a year to 29 February lands on 28 February, as DateTime.AddYears does.
        Assert.Equal(new DateTime(2025, 2, 28), MacchinaHelper.CalcolaNuovaScadenzaManutenzione(new DateTime(2024, 2, 29), default, 1));
        // In both cases the 29 February date is the one moved on by a year.
        Assert.Equal(new DateTime(2025, 2, 28), MacchinaHelper.CalcolaNuovaScadenzaBollino(new DateTime(2024, 3, 10), default, new DateTime(2024, 2, 29), 1));
        Assert.Equal(new DateTime(2025, 2, 28), MacchinaHelper.CalcolaNuovaScadenzaContratto(new DateTime(2024, 3, 10), new DateTime(2024, 2, 29), 1));
    }

    [Fact]
    public void MacchinaSelectorsShowGroupNamesPerMachineType()
    {
        Assert.Equal("Termico singolo", MacchinaSelectors.TipoGruppo_Display((byte)MacchinaTipoValues.Termico, 1));
        Assert.Equal("Scambiatori", MacchinaSelectors.TipoGruppo_Display((byte)MacchinaTipoValues.Scambiatori, 3));
        // An unknown machine type yields an empty label.
        Assert.Equal("", MacchinaSelectors.TipoGruppo_Display(9, 1));
        // A group value with no label is shown as its number.
        Assert.Equal("5", MacchinaSelectors.TermicoTipoGruppo_Display(5));
    }

    [Fact]
    public void AreDifferentComparesPropertiesAndTreatsEmptyStringsAsNull()
    {
        // An empty string and null count as equal.
        Assert.False(ModelHelper.AreDifferent(new Abitazione { Comune = "" }, new Abitazione { Comune = null }));
        Assert.True(ModelHelper.AreDifferent(new Abitazione { Comune = "Roma" }, new Abitazione { Comune = "Rieti" }));
        Assert.True(ModelHelper.AreDifferent(new Persona { Eta = 1, Casa = null }, new Persona { Eta = 2, Casa = null }));
        // Comparing against null reports a difference.
        Assert.True(ModelHelper.AreDifferent(new Persona(), null));
    }
}
