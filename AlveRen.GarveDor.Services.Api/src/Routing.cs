/*
 * Builds the URLs and query strings that the REST clients send. An instance holds a trimmed base
 * endpoint and fills the Format templates with it to give entity and service URLs. The static
 * helpers take an entity URI that is already built and either append path segments or turn request
 * objects into query strings. The nested classes hold the path templates, endpoint action names,
 * query parameter names and service names used to fill these in.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Text.Json;
using CommunityToolkit.Diagnostics;
using AlveRen.Services.DataAccess.Contracts.Requests;

namespace AlveRen.GarveDor.Services.Api
{
	public class Routing
    {
        /// <summary>
        /// Server root and versioned API base for the production and test hosts;
        /// ApiBaseEndpointDefault matches the endpoint ApiServiceContext uses by default.
        /// </summary>
        public const string ApiServerBaseUrlDefault = "http://api.portal.example/";
        public const string ApiBaseEndpointDefault = "http://api.portal.example/api/v1";
		
        public const string TestApiServerBaseUrlDefault = "http://testapi.portal.example/";
        public const string TestApiBaseEndpointDefault = "http://testapi.portal.example/api/v1";

		/// <summary>Base URL of REST api without trailing forward-slash.</summary>
        private string baseEndpoint;
        public string BaseEndpoint
        {
            get { return baseEndpoint; }
			set 
			{
			    // Rejects an empty string; a value of spaces only passes this check and becomes
			    // empty after trimming.
			    Guard.IsNotEmpty(value, nameof(value));
				baseEndpoint = value.Trim().TrimEnd('/');
			}
        }

        public Routing(string baseEndpoint)
        {
            // Goes through the property setter, so the same check and trimming apply.
            BaseEndpoint = baseEndpoint;
        }

		public string GetEntityEndpointUrl(string entityName)
		{
		    return string.Format(Format.EntityUrl, this.BaseEndpoint, entityName);
		}
        public string GetEntityDisplayListEndpointUrl(string entityName)
		{
		    return string.Format(Format.EntityDisplayListUrl, this.BaseEndpoint, entityName);
		}
        public string GetEntityDetailsEndpointUrl(string entityName)
		{
		    // This method and the next two differ from the display-list builder only in the final
		    // Presentation segment taken from Format.
		    return string.Format(Format.EntityDetailsUrl, this.BaseEndpoint, entityName);
		}
        public string GetEntityDatiFatturazioneEndpointUrl(string entityName)
		{
		    return string.Format(Format.EntityDatiFatturazioneUrl, this.BaseEndpoint, entityName);
		}
        public string GetEntityReportDataSetEndpointUrl(string entityName)
		{
		    return string.Format(Format.EntityReportDataSetUrl, this.BaseEndpoint, entityName);
		}
        public string GetServiceEndpointUrl(string serviceName)
        {
            return string.Format(Format.ServicesUrl, BaseEndpoint, serviceName);
        }


        /// <summary>
        /// Each key is written as JSON, then escaped, and the keys are joined with commas after the
        /// path, so a string key keeps its quotes; for example, keys 5 and "A" give
        /// ".../Single/ByPrimaryKey/5,%22A%22".
        /// </summary>
        public static string GetEntityByPrimaryKeyUrl(Uri baseUri, IEnumerable<object> keyValues)
        {
            return string.Format(Format.Entity.Single.ByPrimaryKey, baseUri.ToString().TrimEnd('/')) + string.Join(",", keyValues.Select(x => Uri.EscapeDataString(JsonSerializer.Serialize(x))));
        }
		
        public static string GetEntityFormByPrimaryKeyUrl(Uri baseUri, IEnumerable<object> keyValues)
        {
            // Builds the Form/ByPrimaryKey path the same way and encodes each key exactly as
            // GetEntityByPrimaryKeyUrl does.
            return string.Format(Format.Entity.Form.ByPrimaryKey, baseUri.ToString().TrimEnd('/')) + string.Join(",", keyValues.Select(x => Uri.EscapeDataString(JsonSerializer.Serialize(x))));
        }

        public static string GetEntityCollectionOffsetBasedUrl(Uri baseUri)
        {
            // Adds only the path segment; no query string is attached here.
            return string.Format(Format.Entity.Collection.OffsetBased, baseUri.ToString().TrimEnd('/'));
        }

        public static string GetEntityCollectionPageBasedUrl(Uri baseUri)
        {
            return string.Format(Format.Entity.Collection.PageBased, baseUri.ToString().TrimEnd('/'));
        }
		
        public static string GetPrimaryKeyValueDisplayOptionsUrl(Uri baseUri)
        {
            return string.Format(Format.Entity.Keys.Primary.ValueDisplayOptions, baseUri.ToString().TrimEnd('/'));
        }
		
		
        /// <summary>
        /// Writes one URL-encoded Value pair for each key and one IncludeFields pair for each field,
        /// the latter without URL-encoding; when both lists are empty the result is an empty string.
        /// </summary>
        public static string UrlEncodeGetByPrimaryKeyRequest<TSource>(IGetByPrimaryKeyRequest<TSource> request, JsonSerializerOptions serializerOptions = null)
        {
            Guard.IsNotNull(request, nameof(request));
            var qs = new List<string>();

            // Keys become text through String.Format, which uses their ToString form and not JSON
            // as the path builders do, so key 5 gives "Value=5", string "A B" gives "Value=A+B",
            // and a null key gives "Value=".
            for (int i = 0; i < request.KeyValues.Count(); i++)
            {
                qs.Add(System.String.Format("{0}={1}", Parameters.Value, WebUtility.UrlEncode(System.String.Format("{0}", request.KeyValues.ElementAt(i)))));
            }
			
            for (int i = 0; i < request.IncludeFields.Count(); i++)
            {
                qs.Add(System.String.Format("{0}={1}", Parameters.IncludeFields, request.IncludeFields.ElementAt(i)));
            }
			
            // Pairs keep the order of all keys first, then all fields, e.g.
            // "Value=5&IncludeFields=Name".
            return string.Join("&", qs);
        }
		
        public static string UrlEncodeGetFormByPrimaryKeyRequest<TSource>(IGetFormByPrimaryKeyRequest<TSource> request, JsonSerializerOptions serializerOptions = null)
        {
            Guard.IsNotNull(request, nameof(request));
            var qs = new List<string>();

            // Only IncludeFields pairs are written, as given, e.g. fields Name and Id give
            // "IncludeFields=Name&IncludeFields=Id"; no fields gives an empty string.
            foreach (var includeField in request.IncludeFields)
            {
                qs.Add(System.String.Format("{0}={1}", Parameters.IncludeFields, includeField));
            }
			
            return string.Join("&", qs);
        }

        /// <summary>
        /// Escape (urlencode) OffsetBasedSubsetRequest parameters for inclusion in a uri.
        /// </summary>
        public static string UrlEncodeOffsetBasedSubsetRequest<TSource>(IGetOffsetBasedSubsetRequest<TSource> request, JsonSerializerOptions serializerOptions = null)
        {
            Guard.IsNotNull(request, nameof(request));
            // NameValueCollection stores repeated Add calls for one key as a single comma-joined
            // value and keeps keys in the order they were first added: Offset, Limit, then Filter,
            // Sorting and IncludeFields when present.
            NameValueCollection qs = new NameValueCollection();
            // Offset and Limit are always written, even when zero.
            qs.Add(WebUtility.UrlEncode(Parameters.Offset), WebUtility.UrlEncode(request.Offset.ToString()));

            qs.Add(WebUtility.UrlEncode(Parameters.Limit), WebUtility.UrlEncode(request.Limit.ToString()));

            // A null, empty or whitespace filter is left out entirely.
            if (!string.IsNullOrWhiteSpace(request.Filter))
            {
                qs.Add(WebUtility.UrlEncode(Parameters.Filter), WebUtility.UrlEncode(request.Filter));
            }

            // An empty sorting list writes no Sorting pair.
            if (request.Sorting.Count() > 0)
            {
                // The whole sorting list becomes one JSON array, serialized with the given options
                // (null means JsonSerializer defaults), then URL-encoded as a single Sorting
                // value.
                qs.Add(WebUtility.UrlEncode(Parameters.Sorting), WebUtility.UrlEncode(JsonSerializer.Serialize(request.Sorting, serializerOptions)));
            }

            if (request.IncludeFields.Count() > 0)
            {
                // Each field is added under the same key, so the collection holds them as one
                // comma-joined value until the split below.
                foreach (var includeField in request.IncludeFields)
					qs.Add(WebUtility.UrlEncode(Parameters.IncludeFields), WebUtility.UrlEncode(includeField));
            }
            var forReturn = new List<string>();
            
            // Values were URL-encoded before being added, which turns their own commas into %2C,
            // so splitting on ',' separates only the values of repeated Add calls; Offset 0, Limit
            // 20 and fields Name and Id give
            // "Offset=0&Limit=20&IncludeFields=Name&IncludeFields=Id".
            foreach (var key in qs.AllKeys)
            {
                foreach (var val in qs[key].Split(","))
                {
                    forReturn.Add(System.String.Format("{0}={1}", key, val));
                }
            }
            return string.Join("&", forReturn);
        }

        /// <summary>
        /// Encode PageBasedSubsetRequest for inclusion in a uri.
        /// </summary>
        public static string UrlEncodePageBasedSubsetRequest<TSource>(IGetPageBasedSubsetRequest<TSource> request, JsonSerializerOptions serializerOptions = null)
        {
            Guard.IsNotNull(request, nameof(request));
            NameValueCollection qs = new NameValueCollection();

            // Mirrors the offset-based encoder with PageIndex and PageSize, which are always
            // written.
            qs.Add(WebUtility.UrlEncode(Parameters.PageIndex), WebUtility.UrlEncode(request.PageIndex.ToString()));

            qs.Add(WebUtility.UrlEncode(Parameters.PageSize), WebUtility.UrlEncode(request.PageSize.ToString()));

            if (!string.IsNullOrWhiteSpace(request.Filter))
            {
                qs.Add(WebUtility.UrlEncode(Parameters.Filter), WebUtility.UrlEncode(request.Filter));
            }

            if (request.Sorting.Count() > 0)
            {
                // Unlike the offset-based encoder, each sort entry is serialized on its own and
                // without the passed options, and it becomes a separate Sorting pair after the
                // comma split below.
                foreach (var sort in request.Sorting)
                    qs.Add(WebUtility.UrlEncode(Parameters.Sorting), WebUtility.UrlEncode(JsonSerializer.Serialize(sort)));
            }

            if (request.IncludeFields.Count() > 0)
            {
                foreach (var includeField in request.IncludeFields)
					qs.Add(WebUtility.UrlEncode(Parameters.IncludeFields), WebUtility.UrlEncode(includeField));
            }
            
			var forReturn = new List<string>();
            
            foreach (var key in qs.AllKeys)
            {
                // Same comma split as in the offset-based encoder: page 2, size 10 and two sort
                // entries give "PageIndex=2&PageSize=10&Sorting=…&Sorting=…", with each entry's
                // JSON URL-encoded.
                foreach (var val in qs[key].Split(","))
                {
                    forReturn.Add(System.String.Format("{0}={1}", key, val));
                }
            }
			
            return string.Join("&", forReturn);
        }
		
        public static string UrlEncodeFieldRequest<TSource>(IFieldRequest<TSource> request, JsonSerializerOptions serializerOptions = null)
        {
            Guard.IsNotNull(request, nameof(request));
            // Produces a single pair, e.g. field "Name" gives "Field=Name"; a null field gives
            // "Field=", because WebUtility.UrlEncode returns null for null and String.Format
            // writes null as empty.
            return string.Format("{0}={1}", WebUtility.UrlEncode(Parameters.Field), WebUtility.UrlEncode(request.Field));
        }
		
        public static string UrlEncodeFieldsRequest<TSource, TField>(IFieldRequest<TSource> request, JsonSerializerOptions serializerOptions = null)
        {
            Guard.IsNotNull(request, nameof(request));
            NameValueCollection qs = new NameValueCollection();

            var forReturn = new List<string>();
            
            foreach (var key in qs.AllKeys)
            {
                foreach (var val in qs[key].Split(","))
                {
                    forReturn.Add(System.String.Format("{0}={1}", key, val));
                }
            }
			
            return string.Join("&", forReturn);
        }
		
		/// <summary> Constant strings for endpoints offered by GarveDor REST API. </summary>
        public static class Endpoints
        {
            /// <summary>
            /// Action names appended to the Authentication service URL; AuthenticationService uses
            /// LogIn, LogOut and RichiediAttivazione.
            /// </summary>
            public static class Authentication
            {
                public const string LogIn = "LogIn";
				public const string LogOut = "LogOut";
                public const string RichiediAttivazione = "RichiediAttivazione";
            }
			
            public static class BugReport
            {
                public const string SendBugReport = "SendBugReport";
            }
   
            public static class EmailOut
            {
                public const string SendEmailNoReply = "SendEmailNoReply";
                public const string SendEmail = "SendEmail";
            }
   
            public static class Tecnico
            {
                public const string GetFirma = "GetFirma";
                public const string SetFirma = "SetFirma";
            }
    
        }

		/// <summary> Constant strings for endpoints offered by GarveDor REST API. </summary>
        /// <remarks> i.e. http://{hostname}/GarveDor.Services.Api/{AreaName}/{controllerName}/{actionName} </remarks>
        public static class Format
        {
            /// <summary>
            /// 1: base_uri
            /// 2: entity_name
            /// </summary>
            public const string EntityUrl = @"{0}/Entities/{1}/";

            /// <summary>
            /// 1: base_uri
            /// 2: entity_name
            /// </summary>
            public const string EntityDisplayListUrl = @"{0}/Entities/{1}/Presentation/DisplayList/";
			
            /// <summary>
            /// 1: base_uri
            /// 2: entity_name
            /// </summary>
            public const string EntityDetailsUrl = @"{0}/Entities/{1}/Presentation/Details/";
			
            /// <summary>
            /// 1: base_uri
            /// 2: entity_name
            /// </summary>
            public const string EntityDatiFatturazioneUrl = @"{0}/Entities/{1}/Presentation/DatiFatturazione/";
			
            /// <summary>
            /// 1: base_uri
            /// 2: entity_name
            /// </summary>
            public const string EntityReportDataSetUrl = @"{0}/Entities/{1}/Presentation/ReportDataSet/";
			
            /// <summary>
            /// 1: base_uri
            /// 2: entity_name
            /// </summary>
            public const string EntityDatiIdentificativiUrl = @"{0}/Entities/{1}/Presentation/DatiIdentificativi/";

            /// <summary>
            /// 1: base_uri
            /// </summary>
            public static class Entity
            {
                /// <summary>
                /// Collection templates take the entity URI as {0}; OffsetBased and PageBased
                /// extend BasePath and are filled by GetEntityCollectionOffsetBasedUrl and
                /// GetEntityCollectionPageBasedUrl.
                /// </summary>
                public static class Collection
                {
                    /// <summary>
                    /// 1: base_uri
                    /// </summary>
                    public const string BasePath = @"{0}/Collection/";
                    public const string OffsetBased = @"{0}/Collection/OffsetBased/";
                    public const string PageBased = @"{0}/Collection/PageBased/";
                }

                /// <summary>
                /// 1: base_uri
                /// </summary>
                public static class Filter
                {
                    /// <summary>
                    /// Filter templates nest the same way, each path extending its parent's
                    /// BasePath.
                    /// </summary>
                    public const string BasePath = @"{0}/Filter/";

                    public static class Single
                    {
                        /// <summary>
                        /// 1: base_uri
                        /// </summary>
                        public const string BasePath = @"{0}/Filter/Single/";

                        /// <summary>
                        /// 1: base_uri
                        /// </summary>
                        public const string ValueOptions = @"{0}/Filter/Single/ValueOptions/";

                        /// <summary>
                        /// 1: base_uri
                        /// </summary>
                        public const string ValueDisplayOptions = @"{0}/Filter/Single/ValueDisplayOptions/";
                    }
                }

                /// <summary>
                /// ByPrimaryKey here is filled by GetEntityFormByPrimaryKeyUrl, which joins the
                /// keys on directly after its final slash.
                /// </summary>
                public static class Form
                {

                    /// <summary>
                    /// 1: base_uri
                    /// </summary>
                    public const string BasePath = @"{0}/Form/";

                    /// <summary>
                    /// 1: base_uri
                    /// </summary>
                    public const string ByPrimaryKey = @"{0}/Form/ByPrimaryKey/";
                }

                public static class Keys
                {
                    /// <summary>
                    /// 1: base_uri
                    /// </summary>
                    public const string BasePath = @"{0}/Keys/";
                    /// <summary>
                    /// Primary-key templates; ValueDisplayOptions is filled by
                    /// GetPrimaryKeyValueDisplayOptionsUrl.
                    /// </summary>
                    public static class Primary
                    {
                        /// <summary>
                        /// 1: base_uri
                        /// </summary>
                        public const string BasePath = @"{0}/Keys/Primary/";

                        /// <summary>
                        /// 1: base_uri
                        /// </summary>
                        public const string Values = @"{0}/Keys/Primary/Values/";

                        /// <summary>
                        /// 1: base_uri
                        /// </summary>
                        public const string ValueDisplayOptions = @"{0}/Keys/Primary/ValueDisplayOptions/";
                    }

                    public static class Single
                    {
                        /// <summary>
                        /// Unlike the other templates these hold no {0} placeholder, so they are
                        /// relative segments, and string.Format returns them unchanged.
                        /// </summary>
                        public const string BasePath = @"Single/";

                        public const string Values = @"Single/Values/";
                    }
                }

                public static class Single
                {
                    /// <summary>
                    /// 1: base_uri
                    /// </summary>
                    public const string BasePath = @"{0}/Single/";

                    public const string ByKey = @"{0}/Single/ByKey/";
                    /// <summary>
                    /// Ends with a slash because GetEntityByPrimaryKeyUrl appends the comma-joined
                    /// keys right after it.
                    /// </summary>
                    public const string ByPrimaryKey = @"{0}/Single/ByPrimaryKey/";
                }
            }
			
            /// <summary>
            /// 1: base_uri
            /// </summary>
            public const string ItemsUrl = @"{0}/Items/";

            /// <summary>
            /// 1: base_uri
            /// 2: service_name
            /// </summary>
            public const string ItemUrl = @"{0}/Items/{1}";

            /// <summary>
            /// 1: base_uri
            /// 2: service_name
            /// </summary>
            public const string FormUrl = @"{0}/Form/{1}";

            /// <summary>
            /// 1: base_uri
            /// 2: service_name
            /// </summary>
            public const string ReportDataSetUrl = @"{0}/ReportDataSet/{1}";

            /// <summary>
            /// 1: base_uri
            /// 2: service_name
            /// </summary>
            public const string ServicesUrl = @"{0}/Services/{1}/";

            /// <summary>
            /// 1: base_uri
            /// 2: field_name(s)
            /// </summary>
            public const string FieldValueDefaultUrl = @"{0}/Fields/ValueDefault/{1}/";

            /// <summary>
            /// 1: base_uri
            /// 2: field_name(s)
            /// </summary>
            public const string FieldValueOptionsUrl = @"{0}/Fields/ValueOptions/{1}/";


            /// <summary>
            /// 1: base_uri
            /// 2: filter_name(s)
            /// </summary>
            public const string FilterValueDefaultUrl = @"{0}/Filters/ValueDefault/{1}/";

            /// <summary>
            /// 1: base_uri
            /// 2: filter__name(s)
            /// </summary>
            public const string FilterValueOptionsUrl = @"{0}/Filters/ValueOptions/{1}/";


            /// <summary>
            /// 1: base_uri
            /// </summary>
            public const string QueriesUrl = @"{0}/Queries/";

            /// <summary>
            /// 1: base_uri
            /// 2: query_name
            /// </summary>
            public const string QueryUrl = @"{0}/Queries/{1}";

            /// <summary>
            /// 1: base_uri
            /// 2: query_name
            /// 3: param(s)
            /// </summary>
            public const string QueryWithParamUrl = @"{0}/Queries/{1}/{2}";
        }

        /// <summary>
        /// Constant strings of query parameters supported by AlveRen.GarveDor.WebServiceApi
        /// </summary>
        public static class Parameters
        {
            /// <summary> e.g. "Field" </summary>
            public const string Field = "Field";

            /// <summary> e.g. "FieldPath" </summary>
            public const string FieldPath = "FieldPath";

            /// <summary> e.g. "FieldPaths" </summary>
            public const string FieldPaths = "FieldPaths";

            /// <summary> e.g. "Filter" </summary>
            public const string Filter = "Filter";

            /// <summary> e.g. "KeyValues" </summary>
            public const string KeyValues = "KeyValues";

            /// <summary> e.g. "IncludeFields" </summary>
            public const string IncludeFields = "IncludeFields";

            /// <summary> e.g. "Offset" </summary>
            public const string Offset = "Offset";

            /// <summary> e.g. "Limit" </summary>
            public const string Limit = "Limit";

            /// <summary> e.g. "PageSize" </summary>
            public const string PageSize = "PageSize";

            /// <summary> e.g. "PageIndex" </summary>
            public const string PageIndex = "PageIndex";

            /// <summary> e.g. "Sorting" </summary>
            public const string Sorting = "Sorting";

            /// <summary> e.g. "Value" </summary>
            public const string Value = "Value";
        }
		
        /// <summary>
        /// Service names for GetServiceEndpointUrl; ApiServiceContext passes the same strings as
        /// literals, so changing a value here does not change the URLs it builds.
        /// </summary>
        public static class Services
        {
            public const string Authentication = "Authentication";
            
			public const string EmailOut = "EmailOut";
			
            public const string BugReport = "BugReport";
        }
    }
}
