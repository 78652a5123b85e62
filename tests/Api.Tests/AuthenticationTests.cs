using AlveRen.GarveDor.Domain.Exceptions;
using AlveRen.GarveDor.Domain.Types.Email;
using AlveRen.GarveDor.Services.Api;
using AlveRen.GarveDor.Services.Contracts;
using AlveRen.GarveDor.Services.Dtos.Helpers;
using AlveRen.GarveDor.Services.Dtos.Services.EmailOut;

namespace Api.Tests;

[Collection(ApiServerCollection.Name)]
public class AuthenticationTests(ApiServerFixture server)
{
    [Theory]
    [InlineData(ApiServerFixture.PartitaIva, ApiServerFixture.Username, ApiServerFixture.Password, true)]
    [InlineData(ApiServerFixture.PartitaIva, ApiServerFixture.Username, "sbagliata", false)]
    [InlineData("11111111111", ApiServerFixture.Username, ApiServerFixture.Password, false)]
    [InlineData(ApiServerFixture.PartitaIva, "lverdi", "radiatore", false)]
    public void LogInChecksCompanyUserAndPassword(string partitaIva, string username, string password, bool signedIn)
    {
        var authentication = new ApiServiceContext(server.BaseUrl, ApiServerFixture.Login(partitaIva, username, password)).AuthenticationService;

        var result = authentication.LogIn();

        Assert.Equal(signedIn, result.IsSuccess);
        Assert.Equal(!signedIn, authentication.IsLoginRequired());
        if (signedIn)
        {
            Assert.Equal("ROSSI MARIO", authentication.LoginResponse.User.NomeUtente);
            Assert.Equal("TERMOSERVICE SRL", authentication.LoginResponse.User.Ditta.RagioneSociale);
            Assert.True(((IAuthenticationService)authentication).LogOut().IsSuccess);
        }
        else
        {
            Assert.IsType<AuthenticationException>(result.Match(_ => null, error => error));
            Assert.Null(authentication.LoginResponse);
        }
    }

    [Fact]
    public void CompanyWithoutServiceEndDateIsExpiredAndRefused()
    {
        var context = new ApiServiceContext(server.BaseUrl, ApiServerFixture.Login(ApiServerFixture.OtherPartitaIva));

        Assert.True(context.AuthenticationService.LogIn().IsSuccess);
        var user = context.AuthenticationService.LoginResponse.User;
        Assert.True(user.Ditta.ServiceEndDate < DateTime.Now);

        var sent = context.EmailOutService.SendEmail(new SendEmailRequest(2, new EmailMessage { Recipients = { "cliente@example.com" } }));
        Assert.IsType<AuthenticationException>(sent.Match(_ => null, error => error));
        Assert.False(context.AuthenticationService.IsLoginRequired());
        Assert.False(context.AuthenticationService.RichiediAttivaizone(new()));
    }

    [Fact]
    public void PermissionsFollowTheUsersAreaFlags()
    {
        var authentication = new ApiServiceContext(server.BaseUrl, ApiServerFixture.Login()).AuthenticationService;
        Assert.True(authentication.LogIn().IsSuccess);
        var user = authentication.LoginResponse.User;

        Assert.True(user.Ditta.ServiceEndDate >= DateTime.Now);
        Assert.True(LoginResponseHelper.IsAllowed(user, "Cliente", "Edit"));
        Assert.True(LoginResponseHelper.IsAllowed(user, "Intervento", "Create"));
        Assert.False(LoginResponseHelper.IsAllowed(user, "Mezzo", "Read"));
        Assert.False(LoginResponseHelper.IsAdmin(user));
    }
}
