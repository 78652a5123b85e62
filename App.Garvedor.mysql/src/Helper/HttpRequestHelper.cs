/*
 * Downloads a resource as a byte array using a new HttpClient on each call. It can attach an
 * Authorization header and set the URL's query from the given parameters through the UrlEncode
 * extension before the GET.
 */
using System.Collections.Specialized;
using System.Net;
using System.Net.Http.Headers;
using App.Garvedor.mysql.ExtensionMethods;

namespace App.Garvedor.mysql.Helper;

internal static class HttpRequestHelper
{
	public static async Task<byte[]> GetByteArrayAsync(string resourceUrl, NameValueCollection? parameters = null, SecurityProtocolType? securityProtocolType = null, AuthenticationHeaderValue? authenticationHeaderValue = null)
	{
		using HttpClient httpClient = new HttpClient();
		if (securityProtocolType.HasValue)
		{
			ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
		}
		if (authenticationHeaderValue != null)
		{
			httpClient.DefaultRequestHeaders.Authorization = authenticationHeaderValue;
		}
		try
		{
			Uri resource = new Uri(resourceUrl);
			UriBuilder builder = new UriBuilder(resource);
			// A non-empty collection replaces any query already in resourceUrl; null or empty
			// parameters leave the URL's own query in place.
			if (parameters?.Count > 0)
			{
				builder.Query = parameters.UrlEncode();
			}
			return await httpClient.GetByteArrayAsync(builder.ToString());
		}
		catch (Exception ex)
		{
			throw ex;
		}
	}
}
