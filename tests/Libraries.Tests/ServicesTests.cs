/*
 * Checks the service layer. It covers permission checks on a logged-in user, the FluentValidation
 * extensions for Italian codes, and login validation that fails before any request is sent. It
 * also covers validation of paged request objects and copy constructors that share their source
 * expressions.
 */
using AlveRen.Domain.SeedWork.DataQuerying.Sorting;
using AlveRen.GarveDor.Domain.Aggregates.Users;
using AlveRen.GarveDor.Services.Api.Services;
using AlveRen.GarveDor.Services.Dtos.Aggregates.Users;
using AlveRen.GarveDor.Services.Dtos.Helpers;
using AlveRen.GarveDor.Services.Validators.PropertyValidators;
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

        // Read on Cliente is granted by the Lettura flag on Anagrafica. Edit needs more than that
        // flag, and Tecnico is not covered by either flag set.
        Assert.True(LoginResponseHelper.IsAllowed(utente, "Cliente", "Read"));
        Assert.False(LoginResponseHelper.IsAllowed(utente, "Cliente", "Edit"));
        Assert.False(LoginResponseHelper.IsAllowed(utente, "Tecnico", "Read"));
        Assert.False(LoginResponseHelper.IsAdmin(utente));

        utente.TipoUtente = TipoUtenteValues.Amministratore;
        Assert.True(LoginResponseHelper.IsAdmin(utente));
        // Administrators pass the check whatever their flags.
        Assert.True(LoginResponseHelper.IsAllowed(utente, "Tecnico", "Read"));
        // An empty action name throws ArgumentNullException, not a false result.
        Assert.Contains("'actionName' non può essere una stringa vuota", Assert.Throws<ArgumentNullException>(() => LoginResponseHelper.IsAllowed(utente, "Cliente", "")).Message);
    }

    /// <summary>
    /// Holder for the single value each validator rule is run against.
    /// </summary>
    public class Campo
    {
        public string Valore { get; set; }
    }

    /// <summary>
    /// Each row names a rule, a value and the expected result. A changed last character breaks the
    /// check on PartitaIva and CodiceFiscale, and an eleven-digit number also passes as
    /// CodiceFiscale.
    /// </summary>
    public static TheoryData<string, string, bool> Codici => new()
    {
        { "PartitaIva", "00743110157", true },
        { "PartitaIva", "00743110158", false },
        { "PartitaIva", "ABC", false },
        { "CodiceFiscale", "RSSMRA85T10A562S", true },
        { "CodiceFiscale", "RSSMRA85T10A562T", false },
        { "CodiceFiscale", "00743110157", true },
        { "CodiceLotteriaScontrini", "HA89K23B", true },
        { "CodiceLotteriaScontrini", "HA89[23B", false },
        { "StringAsciiPrintable", "Caldaia 24 kW", true },
        { "StringAsciiPrintable", "caffè", false },
        { "CodiceValutaAlpha3", "EUR", true },
        { "CodiceValutaAlpha3", "EU", false },
        { "Cap", "20121", true },
        { "Cap", "201210", false },
        { "Cap", null, false },
        { "CodiceProvincia", "MI", true },
        { "CodiceProvincia", "MIL", false },
    };

    [Theory]
    [MemberData(nameof(Codici))]
    public void PropertyValidatorsCheckTheirCodes(string regola, string valore, bool valido)
    {
        var validator = new InlineValidator<Campo>();
        var rule = validator.RuleFor(x => x.Valore);
        // The discard is needed because a switch expression must produce a value. Any unmatched
        // name, "CodiceValutaAlpha3" included, falls to the currency rule.
        _ = regola switch
        {
            "PartitaIva" => rule.PartitaIva(),
            "CodiceFiscale" => rule.CodiceFiscale(),
            "CodiceLotteriaScontrini" => rule.CodiceLotteriaScontrini(),
            "StringAsciiPrintable" => rule.StringAsciiPrintable(),
            "Cap" => rule.Cap(),
            "CodiceProvincia" => rule.CodiceProvincia(),
            _ => rule.CodiceValutaAlpha3(),
        };

        Assert.Equal(valido, validator.Validate(new Campo { Valore = valore }).IsValid);
    }

    [Fact]
    public void LogInNamesEachMissingFieldBeforeSendingTheRequest()
    {
        // Nothing listens on port 9: a request sent would fail with a network error instead.
        var login = new AuthenticationService("http://127.0.0.1:9/api/v1", new LoginRequest { Email = "a@b.it", Password = "" }).LogIn();

        // Match yields the error branch, and every missing field is reported together, in this
        // order.
        var failure = Assert.IsType<ValidationException>(login.Match(_ => null, error => error));
        Assert.Equal(new[] { "'Password' è obbligatorio", "'DeviceId' è obbligatorio" }, failure.Errors.Select(x => x.ErrorMessage));
    }

    /// <summary>
    /// Hand-written request so a negative offset, a broken filter and an unknown include path can
    /// be set together. Both expression methods return null.
    /// </summary>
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

        // Offset 0, limit 10, an existing nested path and a parsable filter pass.
        Assert.True(validator.Validate(new GetOffsetBasedSubsetRequest<Persona>(0, 10, new[] { "Casa.Comune" }, "Eta > 18")).IsValid);

        var errors = validator.Validate(new Richiesta { Offset = -1, Filter = "Eta >", IncludeFields = new[] { "Casa.Manca" } }).Errors;

        // Errors are sorted so the check does not depend on rule order. Limit 0 adds no error, and
        // the bad include is named by its index.
        Assert.Equal(new[] { "Filter", "IncludeFields[0]", "Offset" }, errors.Select(x => x.PropertyName).Order());
        Assert.Contains("Il campo 'Offset' deve essere maggiore o uguale a '0'.", errors.Select(x => x.ErrorMessage));
    }

    [Fact]
    public void RequestCopiesKeepTheSourceFilterAndSelectExpressions()
    {
        var eta = 18;
        var offset = new SelectOffsetBasedSubsetRequest<Persona, string>(x => x.Nome, 5, 10, filterExpression: x => x.Eta > eta);
        var page = new SelectPageBasedSubsetRequest<Persona, string>(x => x.Nome, 2, 10, filterExpression: x => x.Eta > eta);
        var select = new SelectRequest<Persona, string>(x => x.Nome, filter: x => x.Eta > eta);

        var offsetCopy = new SelectOffsetBasedSubsetRequest<Persona, string>(offset);
        var pageCopy = new SelectPageBasedSubsetRequest<Persona, string>(page);
        Assert.Equal((5, 10, 2, 10), (offsetCopy.Offset, offsetCopy.Limit, pageCopy.PageIndex, pageCopy.PageSize));
        // Assert.Same shows the copies reuse the source expression objects instead of rebuilding
        // them.
        Assert.Same(offset.GetFilterExpression(), offsetCopy.GetFilterExpression());
        Assert.Same(page.GetSelectExpression(), pageCopy.GetSelectExpression());
        Assert.Same(select.GetSelectExpression(), new SelectRequest<Persona, string>(select).GetSelectExpression());
        // The cast picks the constructor that takes a filter request, and the filter expression
        // still carries over.
        Assert.Same(select.GetFilterExpression(), new FilterSortingRequest<Persona>((IFilterRequest<Persona>)select).GetFilterExpression());
    }
}
