/*
 * Turns failed HTTP responses from the remote API into LanguageExt failure results, and pulls
 * field-level validation messages out of error bodies. GetErrorResult picks an exception type from
 * the status code, and for 400 responses it builds a FluentValidation exception from
 * ParseValidationFailures. ParseValidationErrors reads the body's "errors" object into a map from
 * field name to messages.
 */
using CommunityToolkit.Diagnostics;
using FluentValidation.Results;
using AlveRen.GarveDor.Domain.Aggregates.Users;
using AlveRen.GarveDor.Domain.Exceptions;
using LanguageExt.Common;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Net;
using System.Net.Http;
using System.Text.Json;

namespace AlveRen.GarveDor.Services.Api.Helpers
{
    public static class ResponseHelper
    {
        /// <summary>
        /// Wraps an exception chosen by status code in a failed Result&lt;T&gt;, and any status not
        /// listed, such as 404, gets a bare Exception. The serializer options are passed on only
        /// for 400.
        /// </summary>
        public static Result<T> GetErrorResult<T>(HttpResponseMessage httpResponse, JsonSerializerOptions serializerOptions = null)
        {
            switch (httpResponse.StatusCode)
            {
                case HttpStatusCode.Unauthorized:
                    return new Result<T>(new AuthenticationException(default(AuthenticationErrors), ""));
                case HttpStatusCode.Forbidden:
                    return new Result<T>(new AuthorizationException());
                case HttpStatusCode.BadRequest:
                    return new Result<T>(new FluentValidation.ValidationException(ParseValidationFailures(httpResponse, serializerOptions)));
                case HttpStatusCode.InternalServerError:
                    return new Result<T>(new InternalServerErrorException());
                default:
                    return new Result<T>(new Exception());
            }
        }

        /// <summary>
        /// Returns an empty map for a success status, an empty body or a JSON null body, and also
        /// when reading or parsing throws.
        /// </summary>
        public static Dictionary<string, List<string>> ParseValidationErrors(HttpResponseMessage httpResponse, JsonSerializerOptions serializerOptions = null)
        {
            Guard.IsNotNull(httpResponse, nameof(httpResponse));
            var validationErrors = new Dictionary<string, List<string>>();
            try
            {
                if (httpResponse is null)
                {
                    return validationErrors;
                }

                if (httpResponse.IsSuccessStatusCode == true)
                {
                    return validationErrors;
                }

                string responseString = httpResponse.Content.ReadAsStringAsync().Result;
                if (string.IsNullOrEmpty(responseString))
                {
                    return validationErrors;
                }

                dynamic response = JsonSerializer.Deserialize<ExpandoObject>(responseString, serializerOptions);
                if (response == null)
                {
                    return validationErrors;
                }

                var keys = (IDictionary<string, object>)response;
                if (keys.ContainsKey("errors"))
                {
                    // Property values of the ExpandoObject come back as JsonElement, so the
                    // "errors" member is serialized back to raw JSON before it is read as the
                    // typed map, and the key match is case-sensitive. For example,
                    // {"errors":{"Email":["Required"]}} gives one entry, with Email mapped to
                    // ["Required"].
                    object errors = response.errors;
                    // An "errors" value of JSON null deserializes to null, so the fallback keeps
                    // the result non-null.
                    validationErrors = JsonSerializer.Deserialize<Dictionary<string, List<string>>>(JsonSerializer.Serialize(errors)) ?? new Dictionary<string, List<string>>();
                }
            }
            catch (Exception)
            {

            }

            return validationErrors;
        }

        public static IEnumerable<ValidationFailure> ParseValidationFailures(HttpResponseMessage httpResponse, JsonSerializerOptions serializerOptions = null)
        {
            Guard.IsNotNull(httpResponse, nameof(httpResponse));
            var validationFailures = new List<ValidationFailure>();
            return validationFailures;
        }
    }
}
