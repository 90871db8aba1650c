using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Options;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace EldeLio.Content.Client
{
    public interface ICyviNiaContentApiClient
    {
    }

    public abstract class CyviNiaContentApiClientBase
    {
        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            ContractResolver = new DefaultContractResolver { NamingStrategy = new CamelCaseNamingStrategy() },
            NullValueHandling = NullValueHandling.Ignore
        };

        public CyviNiaContentApiClientConfig Config { get; }

        protected HttpClient HttpClient { get; }

        public CyviNiaContentApiClientBase(IOptions<CyviNiaContentApiClientConfig> config)
        {
            // The settings are read once here, so later changes to the options are not seen by
            // this instance.
            Config = config.Value;
        }

        public CyviNiaContentApiClientBase(IOptions<CyviNiaContentApiClientConfig> config, HttpClient httpClient)
            : this(config)
        {
            HttpClient = httpClient;
        }
        
        protected ValueTask<HttpRequestMessage> CreateHttpRequestMessageAsync(CancellationToken o)
        {
            var request = new HttpRequestMessage();
            // The token is not used and the request is returned already completed, with the basic
            // Authorization header of the configured credentials set; the caller sets method and address.
            request.Headers.Authorization = CreateAuthorizationHeader(Config.Username, Config.Password);
            return new ValueTask<HttpRequestMessage>(request);
        }

        /// <summary>Sends one call, "METHOD path" below the base address, with the query values that are not null and the body as JSON or as content.</summary>
        protected async Task<T> SendAsync<T>(string route, CancellationToken cancellationToken, object body = null, params (string Name, object Value)[] query)
        {
            using var request = await CreateHttpRequestMessageAsync(cancellationToken).ConfigureAwait(false);
            var pairs = query.Where(q => q.Value != null).Select(q => Uri.EscapeDataString(q.Name) + "=" + Format(q.Value)).ToList();
            var parts = route.Split(' ', 2);
            request.Method = new HttpMethod(parts[0]);
            request.RequestUri = new Uri(HttpClient.BaseAddress.ToString().TrimEnd('/') + "/" + parts[1] + (pairs.Count > 0 ? "?" + string.Join("&", pairs) : ""));
            request.Content = body as HttpContent ?? (body == null ? null : new StringContent(JsonConvert.SerializeObject(body, Settings), Encoding.UTF8, "application/json"));
            using var response = await HttpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            var text = await response.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
            if (!response.IsSuccessStatusCode)
            {
                throw new EldeLioContentApiException("The HTTP status code of the response was not expected (" + (int)response.StatusCode + ").", (int)response.StatusCode, text);
            }
            return JsonConvert.DeserializeObject<T>(text, Settings);
        }

        /// <summary>A value as it goes into a path or a query: invariant culture, booleans as true/false, escaped.</summary>
        protected static string Format(object value)
            => Uri.EscapeDataString(value is bool b ? (b ? "true" : "false") : Convert.ToString(value, CultureInfo.InvariantCulture));

        protected static (string, object)[] ListQuery(string sort, bool? withCount, int? page, int? pageSize, int? start, int? limit, string fields, string populate, object filters, string locale)
            => new (string, object)[] { ("sort", sort), ("pagination[withCount]", withCount), ("pagination[page]", page), ("pagination[pageSize]", pageSize), ("pagination[start]", start), ("pagination[limit]", limit), ("fields", fields), ("populate", populate), ("filters", filters), ("locale", locale) };

        /// <summary>A multipart form of the parts that are not null: files as file parts, text as it is, the rest as JSON.</summary>
        protected static MultipartFormDataContent Form(params (string Name, object Value)[] parts)
        {
            var content = new MultipartFormDataContent();
            foreach (var (name, value) in parts)
            {
                foreach (var item in value as IEnumerable<object> ?? new[] { value })
                {
                    if (item is FileParameter file)
                    {
                        var part = new StreamContent(file.Data);
                        part.Headers.ContentType = file.ContentType == null ? null : MediaTypeHeaderValue.Parse(file.ContentType);
                        content.Add(part, name, file.FileName ?? name);
                    }
                    else if (item != null)
                    {
                        content.Add(new StringContent(item as string ?? JsonConvert.SerializeObject(item, Settings)), name);
                    }
                }
            }
            return content;
        }

        /// <summary>
        /// Joins the name and password with a colon, encodes the pair as UTF-8, then base64, under
        /// the "basic" scheme.
        /// </summary>
        private static AuthenticationHeaderValue CreateAuthorizationHeader(
            string username,
            string password)
            => new AuthenticationHeaderValue("basic", Convert.ToBase64String(Encoding.UTF8.GetBytes($"{username}:{password}")));
    }
    
    public class CyviNiaContentApiClientConfig
    {
        [Required]
        public string Username { get; set; }

        [Required]
        public string Password { get; set; }
    }

}
