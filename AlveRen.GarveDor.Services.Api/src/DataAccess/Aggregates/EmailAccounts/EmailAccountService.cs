/*
 * Provides data access to the EmailAccount domain aggregate by tying the shared base service to
 * that type and its contract, adding nothing else.
 */
using AlveRen.GarveDor.Domain.Aggregates.EmailAccounts;
using AlveRen.GarveDor.Services.Contracts;
using AlveRen.GarveDor.Services.Contracts.DataAccess.Aggregates.EmailAccounts;
using AlveRen.Services.DataAccess;
using System.Text.Json;

namespace AlveRen.GarveDor.Services.Api.DataAccess.Aggregates.EmailAccounts
{
    public class EmailAccountService : DataAccessService<EmailAccount>, IEmailAccountService
    {
        /// <summary>
        /// Passes base URI, authentication service and optional serializer options unchanged to the
        /// base constructor.
        /// </summary>
        public EmailAccountService(string baseUri, IAuthenticationService authenticationService, JsonSerializerOptions? serializerOptions = null)
            : base(baseUri, authenticationService, serializerOptions)
        { }
    }
}
