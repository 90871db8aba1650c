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

    public static class CyviNiaContentApiClientServiceCollectionExtensions
    {
        /// <summary>Registers the clients; the credentials come from Configure&lt;CyviNiaContentApiClientConfig&gt;.</summary>
        public static IServiceCollection AddCyviNiaContentApiClient(this IServiceCollection services, CyviNiaContentApiClientOptions options)
        {
            HttpClient Http(IServiceProvider provider)
            {
                var client = options.HttpClientFactory?.Invoke(provider) ?? new HttpClient();
                client.BaseAddress = options.BaseAddress;
                return client;
            }
            void Add<TClient>(Func<IOptions<CyviNiaContentApiClientConfig>, HttpClient, TClient> create) where TClient : class
                => services.AddTransient(provider => create(provider.GetRequiredService<IOptions<CyviNiaContentApiClientConfig>>(), Http(provider)));
            services.AddOptions();
            Add<IBannerClient>((config, http) => new BannerClient(config, http));
            Add<IFaqClient>((config, http) => new FaqClient(config, http));
            Add<IUpload__FileClient>((config, http) => new Upload__FileClient(config, http));
            Add<IUsersPermissions_Users_and_RolesClient>((config, http) => new UsersPermissions_Users_and_RolesClient(config, http));
            return services;
        }
    }
}
