/*
 * Sets up dependency injection for the content API client. The options carry the service base
 * address and an optional factory for the HttpClient, and the extension registers one local
 * factory under five client interfaces. Each resolution builds a new client, and its credentials
 * come from the registered CyviNiaContentApiClientConfig options.
 */
using System;
using System.Net.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;

namespace EldeLio.Content.Client
{
    public class CyviNiaContentApiClientOptions
    {
        public readonly Uri BaseAddress;
        
        public Func<IServiceProvider, HttpClient> HttpClientFactory { get; set; } = null;
        
        public CyviNiaContentApiClientOptions(string baseAddress)
        {
            // A null, empty or whitespace address is rejected here, and a string that is not an
            // absolute URI makes the Uri constructor throw instead.
            if (string.IsNullOrWhiteSpace(baseAddress))
            {
                throw new ArgumentNullException(nameof(baseAddress));
            }
            
            BaseAddress = new Uri(baseAddress);
        }
    }

    public static class CyviNiaContentApiClientServiceCollectionExtensions
    {
        /// <summary>Registers the clients; the credentials come from Configure&lt;CyviNiaContentApiClientConfig&gt;.</summary>
        public static IServiceCollection AddCyviNiaContentApiClient(this IServiceCollection services, CyviNiaContentApiClientOptions options)
        {
            CyviNiaContentApiClient Create(IServiceProvider provider)
            {
                // Falls back to a new HttpClient when no factory is set or the factory returns
                // null.
                var client = options.HttpClientFactory?.Invoke(provider) ?? new HttpClient();
                // The base address is set even on a client from the factory, replacing any address
                // it already had.
                client.BaseAddress = options.BaseAddress;
                return new CyviNiaContentApiClient(provider.GetRequiredService<IOptions<CyviNiaContentApiClientConfig>>(), client);
            }
            // Makes IOptions<> resolvable so that Create can request the credentials.
            services.AddOptions();
            // Transient, so every resolution of any of these interfaces runs Create again and,
            // without a factory, creates another HttpClient.
            services.AddTransient<IBannerClient>(Create);
            services.AddTransient<IFaqClient>(Create);
            services.AddTransient<IUpload__FileClient>(Create);
            services.AddTransient<IUsersPermissions_Users_and_RolesClient>(Create);
            services.AddTransient<IUsersPermissions__AuthClient>(Create);
            return services;
        }
    }
}
