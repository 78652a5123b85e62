/*
 * Checks the seed-work query helpers against a fixed array of three people: string filters built
 * from a dotted property path or from an expression, sorting by several conditions, a sort
 * condition's round trip through System.Text.Json, and options providers that map enum or
 * enumeration values to display names. The tests share no state beyond that read-only array.
 */
using System.Linq.Expressions;
using System.Text.Json;
using AlveRen.Domain.SeedWork.DataQuerying.Filtering;
using AlveRen.Domain.SeedWork.DataQuerying.Sorting;
using AlveRen.Domain.SeedWork.ValueOptions;
using AlveRen.GarveDor.Domain.Aggregates.Macchine;
using AlveRen.GarveDor.Domain.Aggregates.RapportiControllo;

namespace Libraries.Tests;

public class SeedWorkTests
{
    /// <summary>
    /// Two people share Eta 30, two live in a Comune starting with "R", and one name is lower case,
    /// so each test can show which rule decided the result.
    /// </summary>
    private static readonly Persona[] Persone =
    {
        new Persona { Nome = "Bruno", Eta = 40, Casa = new Abitazione { Comune = "Roma" } },
        new Persona { Nome = "anna", Eta = 30, Casa = new Abitazione { Comune = "Rieti" } },
        new Persona { Nome = "Carla", Eta = 30, Casa = new Abitazione { Comune = "Milano" } },
    };

    [Fact]
    public void FilterExpressionsSelectByPropertyPath()
    {
        // The dotted path walks Casa and then Comune; Roma and Rieti start with "R", Milano does
        // not.
        var startsWithR = FilterExpressionBuilder.StringPropertyStartsWith<Persona>("Casa.Comune", "R").Compile();
        // Case-insensitive, so "AN" matches "anna"; neither "Bruno" nor "Carla" contains "an".
        var containsAn = FilterExpressionBuilder.StringPropertyContains<Persona>("Nome", "AN", caseSensitive: false).Compile();
        // This overload takes a property selector and a constant expression instead of a path
        // string.
        var isCarla = FilterExpressionBuilder.StringPropertyEquals<Persona>(x => x.Nome, Expression.Constant("Carla")).Compile();

        Assert.Equal(new[] { "Bruno", "anna" }, Persone.Where(startsWithR).Select(x => x.Nome));
        Assert.Equal(new[] { "anna" }, Persone.Where(containsAn).Select(x => x.Nome));
        Assert.Equal(new[] { "Carla" }, Persone.Where(isCarla).Select(x => x.Nome));
    }

    [Fact]
    public void BadPropertyPathIsRejectedWithTheResourceMessage()
    {
        // Abitazione has no Manca property, so the path is rejected with an ArgumentException when
        // the filter is built.
        var error = Assert.Throws<ArgumentException>(() => FilterExpressionBuilder.StringPropertyEquals<Persona>("Casa.Manca", "x"));

        Assert.Contains("'Casa.Manca' non ha un percorso valido per la proprietà", error.Message);
    }

    [Fact]
    public void SortingAppliesEachConditionInTurn()
    {
        var sorting = new ISortCondition<Persona>[]
        {
            new SortCondition<Persona>("Eta", SortDirection.Descending),
            new SortCondition<Persona>("Nome"),
        };

        // Eta descending puts Bruno (40) first; anna and Carla tie at 30, and Nome then puts
        // "anna" before "Carla", which shows the string comparison is not ordinal, since by
        // character code "C" would come before "a".
        var sorted = SortingQueryableHelper<Persona>.ApplySorting(Persone.AsQueryable(), sorting);

        Assert.Equal(new[] { "Bruno", "anna", "Carla" }, sorted.Select(x => x.Nome));
    }

    [Fact]
    public void SortConditionReadsBackFromJson()
    {
        var json = JsonSerializer.Serialize(new SortCondition<Persona>("Casa.Comune", SortDirection.Descending));

        var read = JsonSerializer.Deserialize<SortCondition<Persona>>(json)!;

        Assert.Equal("Casa.Comune", read.Field);
        Assert.Equal(SortDirection.Descending, read.Direction);
    }

    [Fact]
    public void OptionsProvidersListValuesWithTheirDisplayNames()
    {
        var gruppi = new EnumOptionsProvider<TermicoTipoGruppoValues>().GetValueDisplayOptions();
        var gruppiConVuoto = new EnumOptionsProvider<TermicoTipoGruppoValues>(new KeyValuePair<object, string>("", "-")).GetValueDisplayOptions();
        var modelli = new EnumerationOptionsProvider<Rct1ModelloStampaValues, string>(new KeyValuePair<object, string>("", "-")).GetValueDisplayOptions();

        Assert.Equal("Termico singolo", gruppi[1]);
        Assert.Equal(new KeyValuePair<object, string>("", "-"), gruppiConVuoto.First());
        Assert.Equal("Termico singolo", gruppiConVuoto[1]);
        // The extra "" entry passed to the constructor is listed first.
        Assert.Equal("", modelli.Keys.First());
        Assert.Equal("RCT 1 Lombardia", modelli["rptRTC1_lombardia"]);
        // MergeWithValues adds an entry for 9, labelled "9 non valido".
        Assert.Equal("9 non valido", ValueDisplayOptionsHelper.MergeWithValues(gruppi, new object[] { 7, 9 })[9]);
    }
}
