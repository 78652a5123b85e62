/*
 * Client for the remote email endpoints, sending a request as either a normal or a no-reply
 * message. Each call can validate the request locally, then obtains authentication through the
 * base service, posts the request as JSON and maps any non-success status through ResponseHelper.
 * Every outcome, including thrown exceptions, is returned as a Result<bool> rather than thrown, so
 * callers must inspect the result.
 */
using FluentValidation;
using AlveRen.GarveDor.Services.Api.Helpers;
using AlveRen.GarveDor.Services.Contracts;
using AlveRen.GarveDor.Services.Dtos.Services.EmailOut;
using AlveRen.GarveDor.Services.Validators.Services.EmailOut;
using LanguageExt.Common;
using System;
using System.Text.Json;
namespace AlveRen.GarveDor.Services.Api.Services
{
    public class EmailOutService : AuthenticatedRestService, IEmailOutService
    {
        /// <summary>
        /// When set to false, requests skip the local SendEmailRequestValidator, and invalid fields
        /// are reported only through the server's 400 response.
        /// </summary>
        public bool ClientValidationEnabled { get; set; } = true;

        public EmailOutService(
            string baseUri,
            IAuthenticationService authenticationService,
            JsonSerializerOptions serializerOptions = null) : base(baseUri, authenticationService, serializerOptions)
        {
        }

        public Result<bool> SendEmail(SendEmailRequest request)
        {
            try
            {
                if (ClientValidationEnabled)
                {
                    SendEmailRequestValidator validator = new SendEmailRequestValidator();
                    var validationResult = validator.Validate(request);
                    if (!validationResult.IsValid)
                    {
                        // Returns before authenticating, so an invalid request makes no network
                        // call.
                        return new Result<bool>(new ValidationException(validationResult.Errors));
                    }
                }

                var authResult = EnsureAuthenticated();

                // The Succ branch runs only when authentication succeeded; otherwise the Fail
                // branch returns the authentication error unchanged.
                return authResult.Match(
                    Succ: value =>
                    {
                        // Trimming the trailing slash avoids a double slash, so a base of .../api/
                        // becomes .../api/SendEmail/.
                        Uri uri = new Uri(string.Format("{0}/{1}/", BaseUri.ToString().TrimEnd('/'), "SendEmail"));
                        SerializeRequestContent(request);
                        var httpResponse = HttpClient.PostAsync(uri.ToString(), GetRequestContentJson(request)).Result;
                        if (!httpResponse.IsSuccessStatusCode)
                        {
                            // A 403, for example, comes back as a failed result holding an
                            // AuthorizationException.
                            return ResponseHelper.GetErrorResult<bool>(httpResponse, SerializerOptions);
                        }

                        return new Result<bool>(true);
                    },
                    Fail: error =>
                    {
                        return new Result<bool>(error);
                    });
            }
            catch (Exception error)
            {
                // Catches failures from validation, URI building or the blocking POST, where
                // .Result surfaces task errors wrapped in an AggregateException.
                return new Result<bool>(error);
            }
        }

        /// <summary>
        /// Follows the same validate, authenticate and post sequence as SendEmail with the same
        /// validator, differing only in the target endpoint.
        /// </summary>
        public Result<bool> SendEmailNoReply(SendEmailRequest request)
        {
            try
            {
                if (ClientValidationEnabled)
                {
                    SendEmailRequestValidator validator = new SendEmailRequestValidator();
                    var validationResult = validator.Validate(request);
                    if (!validationResult.IsValid)
                    {
                        return new Result<bool>(new ValidationException(validationResult.Errors));
                    }
                }

                var authResult = EnsureAuthenticated();

                return authResult.Match(
                    Succ: value =>
                    {
                        Uri uri = new Uri(string.Format("{0}/{1}/", BaseUri.ToString().TrimEnd('/'), "SendEmailNoReply"));
                        var httpResponse = HttpClient.PostAsync(uri.ToString(), GetRequestContentJson(request)).Result;
                        if (!httpResponse.IsSuccessStatusCode)
                        {
                            return ResponseHelper.GetErrorResult<bool>(httpResponse, SerializerOptions);
                        }

                        return new Result<bool>(true);
                    },
                    Fail: error =>
                    {
                        return new Result<bool>(error);
                    });
            }
            catch (Exception error)
            {
                return new Result<bool>(error);
            }
        }
    }
}
