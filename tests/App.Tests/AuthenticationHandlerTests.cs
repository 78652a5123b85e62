using AlveRen.GarveDor.Domain.Exceptions;
using AlveRen.GarveDor.Domain.Types.Email;
using AlveRen.GarveDor.Services.Contracts;
using AlveRen.GarveDor.Services.Dtos.Aggregates.Users;
using AlveRen.GarveDor.Services.Dtos.Services.EmailOut;
using AndroidStandIn;
using ApiServer;
using App.Garvedor.mysql;
using App.Garvedor.mysql.AppSettings;
using App.Garvedor.mysql.Helpers;
using App.Tests.Fixtures;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

namespace App.Tests
{
    /// <summary>The REST API replacement run in this process, and a device whose app finds it through its WebApiBaseUrl setting.</summary>
    static class ApiReplacement
    {
        public static WebApplication Start()
        {
            var server = ApiServerApp.Build(new[] { "--urls=http://127.0.0.1:0" });
            server.Start();
            return server;
        }

        /// <summary>As the company's contract would set it: its service runs until next month.</summary>
        public static void SetServiceEndDate(WebApplication server, int ditta = ActivatedFixture.CompanyId) =>
            server.Services.GetRequiredService<Sessions>().SetServiceEndDate(ditta, DateTime.Today.AddMonths(1));

        /// <summary>Sets WebApiBaseUrl, and what <paramref name="settings"/> sets, on a first boot: the app reads them when it starts again.</summary>
        public static Device Boot(ActivatedFixture fixture, WebApplication server, Action settings = null)
        {
            using (Device.Boot(fixture.Home, launch: false))
            {
                Settings.WebApiBaseUrl = server.Urls.Single() + "/api/v1";
                settings?.Invoke();
            }
            return Device.Boot(fixture.Home);
        }

        /// <summary>The technician's sign-in to the company of the fixture, from this device.</summary>
        public static LoginRequest Login(string password = ActivatedFixture.UserPassword) => new()
        {
            PartitaIva = "01234567890", Email = ActivatedFixture.Username, Password = password, DeviceId = ApplicationHelper.GetDeviceId(),
        };
    }

    /// <summary>The REST log-in and log-out of the app's own AuthenticationHandler; its expiry checks stay in force.</summary>
    [Collection(ActivatedCollection.Name)]
    public class AuthenticationHandlerTests
    {
        readonly ActivatedFixture fixture;

        public AuthenticationHandlerTests(ActivatedFixture fixture) => this.fixture = fixture.ResetAndSeed();

        [Fact]
        public void The_log_in_finds_the_company_expired_until_its_service_runs_and_the_log_out_ends_the_session()
        {
            using var server = ApiReplacement.Start();
            using var device = ApiReplacement.Boot(fixture, server);
            var handler = GarveDorApplication.Instance.AuthenticationHandler;
            var mail = new SendEmailRequest(ActivatedFixture.CompanyId,
                new EmailMessage { Sender = new EmailAddress("ufficio@example.com", ""), Recipients = { "l.bianchi@example.com" }, Subject = "Prova" });

            Assert.True(handler.LogIn(ApiReplacement.Login("sbagliata")).IsFaulted);
            Assert.True(handler.LogIn(ApiReplacement.Login()).IsSuccess);
            Assert.True(handler.IsOnlineSessionExpired());
            Assert.False(AuthenticationHelper.IsSessionValid());

            ApiReplacement.SetServiceEndDate(server);
            Assert.True(handler.LogIn().IsSuccess);
            Assert.False(handler.IsOnlineSessionExpired());
            Assert.True(AuthenticationHelper.IsSessionValid());
            Assert.Equal(("TERMOSERVICE SRL", ActivatedFixture.TechnicianId), (handler.GetDittaRagioneSociale(), handler.GetTecnicoId()));
            Assert.True(handler.IsAllowed("Intervento", "Edit"));
            Assert.True(GarveDorApplication.Instance.ApiServiceContext.EmailOutService.SendEmail(mail).IsSuccess);

            Assert.True(((IAuthenticationService)handler.AuthenticationService).LogOut().IsSuccess);
            var refused = GarveDorApplication.Instance.ApiServiceContext.EmailOutService.SendEmail(mail);
            Assert.IsType<AuthenticationException>(refused.Match(_ => null, error => error));
            Assert.Single(ActivatedFixture.Rows("SELECT ID FROM sendmailclientidbase.sendmail"));
        }
    }
}
