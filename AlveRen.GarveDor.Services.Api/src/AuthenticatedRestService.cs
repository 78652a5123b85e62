/*
 * Adds bearer-token authentication to RestService. Login state lives in an IAuthenticationService,
 * and its token is copied into the default headers of this service's own HttpClient.
 */
using System.Net.Http.Headers;
using System.Text.Json;
using CommunityToolkit.Diagnostics;
using AlveRen.GarveDor.Services.Contracts;
using AlveRen.GarveDor.Services.Dtos.Aggregates.Users;
using LanguageExt.Common;
using LanguageExt.ClassInstances;

namespace AlveRen.GarveDor.Services.Api
{
	public abstract class AuthenticatedRestService : RestService
    {
		public AlveRen.GarveDor.Services.Contracts.IAuthenticationService AuthenticationService { get; protected set; }
		
        public AuthenticatedRestService(string baseUri, AlveRen.GarveDor.Services.Contracts.IAuthenticationService authenticationService, JsonSerializerOptions serializerOptions = null) : base(baseUri, serializerOptions)
        {
			Guard.IsNotNull(authenticationService, nameof(authenticationService));
            this.AuthenticationService = authenticationService;
				
        }
		
		/// <summary>
		/// Logs in only when IsLoginRequired says so. A faulted login is returned unchanged and the
		/// header is left as it was; otherwise the header is set and the current LoginResponse is
		/// returned.
		/// </summary>
		public virtual Result<LoginResponse> EnsureAuthenticated()
		{
			if(AuthenticationService.IsLoginRequired())
			{
				var loginRes = AuthenticationService.LogIn();
				
				if(loginRes.IsFaulted)
					return loginRes;
			}
			
			SetAuthorizationHeader();
			return new Result<LoginResponse>(AuthenticationService.LoginResponse);
		}
		
		public virtual void SetAuthorizationHeader()
		{
			// Reads LoginResponse and its token without checks, so this must follow a successful
			// login.
			HttpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", AuthenticationService.LoginResponse.AuthenticationToken.Token);
		}
    }
}
