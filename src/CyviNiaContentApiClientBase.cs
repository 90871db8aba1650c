/*
 * Holds the shared base for the content API client, which keeps the credentials read from options
 * and builds outgoing requests that already carry a basic Authorization header. Derived clients
 * get each request from CreateHttpRequestMessageAsync and then fill in the method and address
 * themselves.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Options;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;

namespace EldeLio.Content.Client
{
    public interface ICyviNiaContentApiClient
    {
    }

    public abstract class CyviNiaContentApiClientBase
    {
        public CyviNiaContentApiClientConfig Config { get; }

        public CyviNiaContentApiClientBase(IOptions<CyviNiaContentApiClientConfig> config)
        {
            // The options value is read once here and kept for the life of the instance.
            Config = config.Value;
        }
        
        protected ValueTask<HttpRequestMessage> CreateHttpRequestMessageAsync(CancellationToken cancellationToken)
        {
            var request = new HttpRequestMessage();
            // The token is not used and the request is returned already completed, with the basic
            // Authorization header of the configured credentials set; the caller sets method and address.
            request.Headers.Authorization = CreateAuthorizationHeader(Config.Username, Config.Password);
            return new ValueTask<HttpRequestMessage>(request);
        }

        /// <summary>
        /// Joins the pair as "username:password", encodes it as UTF-8 and then as Base64, so "a"
        /// and "b" give the header value "basic YTpi".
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
