/*
 * Declares two small annotated models, used here and by the domain and services tests. It checks
 * that ReflectionHelper follows lambda expressions and dotted paths to read, write and describe
 * nested properties, including names and lengths from DataAnnotations.
 */
using System.ComponentModel.DataAnnotations;
using AlveRen.ReflectionHelpers;

namespace Libraries.Tests;

public class Abitazione
{
    [Display(Name = "Località")]
    [StringLength(40)]
    public string Comune { get; set; }
}

public class Persona
{
    [Display(Name = "Nome e cognome")]
    public string Nome { get; set; }

    /// <summary>
    /// Casa starts non-null, so a new Persona already has a navigable path; tests that need null
    /// set it explicitly.
    /// </summary>
    [Display(Name = "Residenza")]
    public Abitazione Casa { get; set; } = new Abitazione();

    public int Eta { get; set; }

    public int? Piano { get; set; }
}

public class ReflectionHelpersTests
{
    [Fact]
    public void PropertyPathsValuesAndDisplayNamesFollowTheExpression()
    {
        var persona = new Persona { Nome = "Anna", Casa = new Abitazione { Comune = "Roma" } };

        Assert.Equal("Casa.Comune", ReflectionHelper.GetPropertyPathByExpression<Persona, string>(x => x.Casa.Comune));
        Assert.Equal("Roma", ReflectionHelper.GetPropertyValueByPath(persona, "Casa.Comune"));
        ReflectionHelper.SetPropertyValue(persona, "Piano", 3);
        // A string for the int? property does not change it, so the value stays 3.
        ReflectionHelper.SetPropertyValue(persona, "Piano", "4");
        Assert.Equal(3, persona.Piano);
        // Display names along the path are joined with " > ".
        Assert.Equal("Residenza > Località", ReflectionHelper.DataAnnotations.GetPropertyDisplayPath<Persona>(x => x.Casa.Comune));
        // Without a Display attribute the property name itself is returned.
        Assert.Equal("Eta", ReflectionHelper.DataAnnotations.GetPropertyDisplayName<Persona>(x => x.Eta));
        Assert.Equal("Località", ReflectionHelper.DataAnnotations.GetPropertyDisplayName<Persona>(x => x.Casa.Comune));
        // The limit comes from StringLength(40) on the nested property.
        Assert.Equal(40, ReflectionHelper.DataAnnotations.GetStringMaximumLengthByDelegateExpression<Persona>(x => x.Casa.Comune));
    }

    [Fact]
    public void MissingPropertyIsReportedWithTheResourceMessage()
    {
        var error = Assert.Throws<InvalidOperationException>(() => ReflectionHelper.GetPropertyValue(new Persona(), "Manca"));

        // The error text comes from an Italian message naming the property and the type.
        Assert.Equal("Impossibile trovare la proprietà 'Manca' nel tipo 'Persona'", error.Message);
    }
}
