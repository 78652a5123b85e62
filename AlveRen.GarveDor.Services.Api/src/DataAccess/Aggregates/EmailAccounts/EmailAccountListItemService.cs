/*
 * Provides read-only data access to email account list items by tying the shared read-only base
 * service to that type and its contract, adding no members.
 */
using AlveRen.GarveDor.Services.Contracts;
using AlveRen.GarveDor.Services.Contracts.DataAccess.Aggregates.EmailAccounts;
using AlveRen.GarveDor.Services.Dtos.Aggregates.EmailAccounts;
using AlveRen.Services.DataAccess;
using System.Text.Json;

namespace AlveRen.GarveDor.Services.Api.DataAccess.Aggregates.EmailAccounts
{
    public class EmailAccountListItemService : ReadOnlyDataAccessService<EmailAccountListItem>, IEmailAccountListItemService
    {
        /// <summary>
        /// All three arguments go unchanged to the base; serializerOptions is null when omitted.
        /// </summary>
        public EmailAccountListItemService(string baseUri, IAuthenticationService authenticationService, JsonSerializerOptions? serializerOptions = null)
            : base(baseUri, authenticationService, serializerOptions)
        { }
    }
}
