using AlveRen.Domain.SeedWork.DataQuerying.Sorting;
using AlveRen.GarveDor.Domain.Aggregates.Users;
using AlveRen.GarveDor.Services.Dtos.Aggregates.Users;
using AlveRen.GarveDor.Services.Dtos.Helpers;
using AlveRen.GarveDor.Services.Validators.PropertyValidators;
using AlveRen.GarveDor.Services.Validators.Services.Authentication;
using AlveRen.Services.DataAccess.Contracts.Requests;
using AlveRen.Services.DataAccess.Requests;
using AlveRen.Services.DataAccess.Validators.Requests;
using FluentValidation;

namespace Libraries.Tests;

public class ServicesTests
{
    [Fact]
    public void LoginResponseHelperGrantsByAreaFlagsAndUserType()
    {
        var utente = new LoginResponseUser { TipoUtente = TipoUtenteValues.Utente };
        utente.Permessi.Anagrafica = PermessiFlags.Lettura;
        utente.Permessi.Configurazioni = PermessiFlags.Scrittura;

        Assert.True(LoginResponseHelper.IsAllowed(utente, "Cliente", "Read"));
        Assert.False(LoginResponseHelper.IsAllowed(utente, "Cliente", "Edit"));
        Assert.False(LoginResponseHelper.IsAllowed(utente, "Tecnico", "Read"));
        Assert.False(LoginResponseHelper.IsAdmin(utente));

        utente.TipoUtente = TipoUtenteValues.Amministratore;
        Assert.True(LoginResponseHelper.IsAdmin(utente));
        Assert.True(LoginResponseHelper.IsAllowed(utente, "Tecnico", "Read"));
        Assert.Contains("'actionName' non può essere una stringa vuota", Assert.Throws<ArgumentNullException>(() => LoginResponseHelper.IsAllowed(utente, "Cliente", "")).Message);
    }

    public class Campo
    {
        public string Valore { get; set; }
    }

    public static TheoryData<string, string, bool> Codici => new()
    {
        { "CodiceFiscale", "RSSMRA85T10A562S", true },
        { "CodiceFiscale", "RSSMRA85T10A562T", false },
        { "CodiceFiscale", "00743110157", true },
        { "CodiceLotteriaScontrini", "HA89K23B", true },
        { "CodiceLotteriaScontrini", "HA89[23B", false },
        { "StringAsciiPrintable", "Caldaia 24 kW", true },
        { "StringAsciiPrintable", "caffè", false },
        { "CodiceValutaAlpha3", "EUR", true },
        { "CodiceValutaAlpha3", "EU", false },
    };

    [Theory]
    [MemberData(nameof(Codici))]
    public void PropertyValidatorsCheckTheirCodes(string regola, string valore, bool valido)
    {
        var validator = new InlineValidator<Campo>();
        var rule = validator.RuleFor(x => x.Valore);
        _ = regola switch
        {
            "CodiceFiscale" => rule.CodiceFiscale(),
            "CodiceLotteriaScontrini" => rule.CodiceLotteriaScontrini(),
            "StringAsciiPrintable" => rule.StringAsciiPrintable(),
            _ => rule.CodiceValutaAlpha3(),
        };

        Assert.Equal(valido, validator.Validate(new Campo { Valore = valore }).IsValid);
    }

    [Fact]
    public void LoginRequestValidatorNamesEachMissingField()
    {
        var result = new LoginRequestValidator().Validate(new LoginRequest { Email = "a@b.it", Password = "" });

        Assert.Equal(new[] { "'Password' è obbligatorio", "'DeviceId' è obbligatorio" }, result.Errors.Select(x => x.ErrorMessage));
    }

    private class Richiesta : IGetOffsetBasedSubsetRequest<Persona>
    {
        public int Offset { get; init; }
        public int Limit { get; init; }
        public string Filter { get; init; }
        public IEnumerable<string> IncludeFields { get; init; } = Array.Empty<string>();
        public IEnumerable<ISortCondition<Persona>> Sorting { get; init; } = Array.Empty<ISortCondition<Persona>>();
        public System.Linq.Expressions.Expression<Func<Persona, bool>> GetFilterExpression() => null;
        public IEnumerable<System.Linq.Expressions.Expression<Func<Persona, object>>> GetIncludeFieldExpressions() => null;
    }

    [Fact]
    public void RequestValidatorsCheckPagingFilterAndFields()
    {
        var validator = new IGetOffsetBasedSubsetRequestValidator<Persona>();

        Assert.True(validator.Validate(new GetOffsetBasedSubsetRequest<Persona>(0, 10, new[] { "Casa.Comune" }, "Eta > 18")).IsValid);

        var errors = validator.Validate(new Richiesta { Offset = -1, Filter = "Eta >", IncludeFields = new[] { "Casa.Manca" } }).Errors;

        Assert.Equal(new[] { "Filter", "IncludeFields[0]", "Offset" }, errors.Select(x => x.PropertyName).Order());
        Assert.Contains("Il campo 'Offset' deve essere maggiore o uguale a '0'.", errors.Select(x => x.ErrorMessage));
    }
}
