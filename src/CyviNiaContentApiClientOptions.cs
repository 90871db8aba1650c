using System;
using System.Net.Http;

namespace EldeLio.Content.Client
{
    public class CyviNiaContentApiClientOptions
    {
        public readonly Uri BaseAddress;
        
        public Func<IServiceProvider, HttpClient> HttpClientFactory { get; set; } = null;
        
        public CyviNiaContentApiClientOptions(string baseAddress)
        {
            // Empty and whitespace-only addresses are rejected alongside null.
            if (string.IsNullOrWhiteSpace(baseAddress))
            {
                throw new ArgumentNullException(nameof(baseAddress));
            }
            
            // An address that is not an absolute URI throws here, so a bad address fails when the
            // options are built.
            BaseAddress = new Uri(baseAddress);
        }
    }
}
