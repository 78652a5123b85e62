/*
 * Base class for the JSON-over-HTTP clients. Each instance owns its own HttpClient with a
 * 30-second timeout and an absolute base URI, and it serializes request bodies and deserializes
 * responses with one set of options.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using CommunityToolkit.Diagnostics;

namespace AlveRen.GarveDor.Services.Api
{
	public abstract class RestService
    {
		protected static TimeSpan TimeoutDefault { get { return new TimeSpan(0, 0, 30); } }
        /// <summary>
        /// Returns a new options object on every read, keeping property names exactly as declared
        /// and writing no indentation.
        /// </summary>
        protected static JsonSerializerOptions SerializerOptionsDefault { get { return new JsonSerializerOptions() { PropertyNamingPolicy = null, WriteIndented = false }; } }
        
		public HttpClient HttpClient { get; protected set; }
        public JsonSerializerOptions SerializerOptions { get; protected set; }
        public Uri BaseUri { get; protected set; }
        
        public RestService(string baseUri, JsonSerializerOptions serializerOptions = null)
        {
            Guard.IsNotEmpty(baseUri, nameof(baseUri));
            // Throws UriFormatException when the string is not an absolute URI.
            this.BaseUri = new Uri(baseUri);
            this.HttpClient = new HttpClient();
            // Null options fall back to the defaults, so the serialize helpers below always have
            // options to pass.
            this.SerializerOptions = serializerOptions ?? SerializerOptionsDefault;
            this.HttpClient.Timeout = TimeoutDefault;            
        }

        protected virtual StringContent GetRequestContentJson<T>(T request)
        {
            return new StringContent(SerializeRequestContent(request), Encoding.UTF8, "application/json");
        }

        protected virtual string SerializeRequestContent<T>(T request)
        {
            return JsonSerializer.Serialize(request, this.SerializerOptions);
        }

        protected virtual T DeserializeResponseContent<T>(string content)
        {
            return JsonSerializer.Deserialize<T>(content, this.SerializerOptions);
        }
    }
}
