/*
 * Builds the client-side REST services for one API base endpoint and shares a single
 * AuthenticationService among them. The constructor derives every URL from a Routing instance and
 * creates the authentication service at once. The email account, list item and email-out services
 * are created on first access, and each gets the same authentication service and serializer
 * options, so one login is reused by every service from the same context.
 */
using AlveRen.GarveDor.Services.Api.DataAccess.Aggregates.EmailAccounts;
using AlveRen.GarveDor.Services.Api.Services;
using AlveRen.GarveDor.Services.Dtos.Aggregates.Users;
using CommunityToolkit.Diagnostics;
using System.Text.Json;

namespace AlveRen.GarveDor.Services.Api
{
    public class ApiServiceContext
	{
		private readonly JsonSerializerOptions serializerOptions;
        private readonly Routing routing;

        private AuthenticationService? authenticationService;
		
		private EmailOutService? emailOutService;
		
        private EmailAccountService? emailAccountService;
        private EmailAccountListItemService? emailAccountListItemService;
        public AuthenticationService AuthenticationService
		{
			get { return this.authenticationService; }
		}
        
		public EmailAccountService EmailAccountService {
            get {
                return this.emailAccountService ?? (this.emailAccountService = new EmailAccountService(this.routing.GetEntityEndpointUrl("EmailAccount"), this.authenticationService, serializerOptions));
            }
        }
		
		public EmailAccountListItemService EmailAccountListItemService {
            get {
                return this.emailAccountListItemService ?? (this.emailAccountListItemService = new EmailAccountListItemService(this.routing.GetEntityDisplayListEndpointUrl("EmailAccount"), this.authenticationService, serializerOptions));
            }
        }
		
		public EmailOutService EmailOutService
		{
			get { return this.emailOutService ?? (this.emailOutService = new EmailOutService(routing.GetServiceEndpointUrl("EmailOut"), this.authenticationService, serializerOptions)); }
		}
		
        public ApiServiceContext() : this("http://api.portal.example/api/v1")
        {
        }

        public ApiServiceContext(string baseUrl): this(baseUrl, loginData:null)
        {
        }

        /// <summary>
        /// A null serializerOptions is stored as is, and RestService then falls back to its default
        /// options.
        /// </summary>
        public ApiServiceContext(string baseEndpoint, LoginRequest loginData, JsonSerializerOptions serializerOptions = null)
        {
            Guard.IsNotEmpty(baseEndpoint, nameof(baseEndpoint));
            this.routing = new Routing(baseEndpoint);
            this.serializerOptions = serializerOptions;
            this.authenticationService = new AuthenticationService(routing.GetServiceEndpointUrl("Authentication"), loginData, this.serializerOptions);
        }
		public AuthenticationService CreateAuthenticationService(LoginRequest loginData)
		{
            // Returns a new, separate instance that is not stored, so the services of this context
            // keep using the authentication service built in the constructor.
            return new AuthenticationService(routing.GetServiceEndpointUrl("Authentication"), loginData);
		}
    }
}
