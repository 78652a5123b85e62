/*
 * Client for the authentication endpoints that keeps the last login request and response, which
 * IsLoginRequired inspects and which supply the bearer token. LogIn can validate the request
 * first, then posts it as JSON and stores the response on success. Failures and thrown exceptions
 * come back as faulted Results, and every HTTP call blocks on its task.
 */
using System;
using System.Net.Http;
using System.Text.Json;
using CommunityToolkit.Diagnostics;
using AlveRen.GarveDor.Services.Contracts;
using AlveRen.GarveDor.Services.Dtos.Aggregates.Users;
using AlveRen.GarveDor.Services.Validators.Services.Authentication;
using LanguageExt;
using LanguageExt.Common;

namespace AlveRen.GarveDor.Services.Api.Services
{
	public class AuthenticationService : RestService, IAuthenticationService
    {
        public LoginRequest LoginRequest {get; private set;}
        public LoginResponse LoginResponse { get; private set; }
        public bool ClientValidationEnabled { get; set; } = true;

        public AuthenticationService(string baseUri, LoginRequest loginRequest, JsonSerializerOptions serializerOptions = null) : base(baseUri, serializerOptions)
        {
            this.LoginRequest = loginRequest;
        }
		
        public Result<LoginResponse> LogIn()
        {
            try
            {
                // With validation on, an invalid request comes back as a faulted Result holding a
                // FluentValidation ValidationException, and nothing is sent.
                if (ClientValidationEnabled)
                {
                    var validationResult = new LoginRequestValidator().Validate(this.LoginRequest);
                    if (!validationResult.IsValid)
                    {
                        return new Result<LoginResponse>(new FluentValidation.ValidationException(validationResult.Errors));
                    }
                }

                var uri = new Uri(string.Format("{0}/{1}", this.BaseUri.ToString().TrimEnd('/'), Routing.Endpoints.Authentication.LogIn));
                HttpResponseMessage httpResponse  = this.HttpClient.PostAsync(uri, this.GetRequestContentJson(this.LoginRequest)).Result;
                
                if(!httpResponse.IsSuccessStatusCode)
                {
                    // LoginResponse is not touched on failure, so an earlier response stays in
                    // place.
                    return Helpers.ResponseHelper.GetErrorResult<LoginResponse>(httpResponse, this.SerializerOptions);
                }
                // A missing body gives "", which the deserializer rejects by throwing, and the
                // catch below turns that into a faulted Result.
                LoginResponse =this.DeserializeResponseContent<LoginResponse>(httpResponse?.Content?.ReadAsStringAsync()?.Result ?? ""); 
                return new Result<LoginResponse>(LoginResponse);
            }
            catch(Exception ex)
            {
                return new Result<LoginResponse>(ex);
            }
        }
        public Result<LoginResponse> LogIn(LoginRequest request)
        {
            // Replaces the stored request, so later calls to the parameterless LogIn reuse it.
            this.LoginRequest = request;
            return this.LogIn();
        }
        public bool RichiediAttivaizone(RichiestaAttivazioneRequest request)
        {
            bool flag = false;
            try
            {
                Uri uri = new Uri(string.Format("{0}/{1}", this.BaseUri.ToString().TrimEnd('/'), Routing.Endpoints.Authentication.RichiediAttivazione));
                // A non-success status or any exception gives false, and no error detail is kept.
                if (this.HttpClient.PostAsync(uri, this.GetRequestContentJson<LoginRequest>(request)).Result.IsSuccessStatusCode)
                {
                    flag = true;
                }
            }
            catch (Exception)
            {
            }
            return flag;
        }
			

        public bool IsLoginRequired()
        {
		    // Login is required when there is no response, the token is blank, the user id is 0,
		    // or expiry lies over 5 seconds in the past: with expiry 10:00:00, 10:00:04 gives
		    // false and 10:00:06 gives true. A null user or expiry makes its check false.
		    if(LoginResponse == null)
                return true;
			
			if(string.IsNullOrWhiteSpace(LoginResponse.AuthenticationToken?.Token))
                return true;
			
            if(LoginResponse.User?.Id == 0)
                return true;
			
            if(DateTime.UtcNow.AddSeconds(-5) > LoginResponse.AuthenticationToken?.ExpireDateTime)
                return true;
			
            return false;
        }

		Result<bool> IAuthenticationService.LogOut()
		{
            try
			{
                var uri = new Uri(string.Format("{0}/{1}", this.BaseUri.ToString().TrimEnd('/'), Routing.Endpoints.Authentication.LogOut));
                // Posts no body, and a success status gives true; the stored LoginResponse is
                // kept.
                HttpResponseMessage httpResponse = this.HttpClient.PostAsync(uri, null).Result;
                
                if(!httpResponse.IsSuccessStatusCode)
                {
                    return Helpers.ResponseHelper.GetErrorResult<bool>(httpResponse, this.SerializerOptions);
                }

                return new Result<bool>(true);
            }
            catch(Exception ex)
            {
                return new Result<bool>(ex);
			}
		}
    }
}
