using System;
using System.Collections.Generic;
using EldeLio.Content.Client;
using Microsoft.Extensions.DependencyInjection;

// Registers the clients for the API root given as the argument, creates two banners and lists them.
var services = new ServiceCollection();
services.AddCyviNiaContentApiClient(new CyviNiaContentApiClientOptions(args[0]));
var banners = services.BuildServiceProvider().GetRequiredService<IBannerClient>();
foreach (var title in new[] { "Welcome", "Sale" }) await banners.BannersPostAsync(new BannerRequest { Data = new Dictionary<string, object> { ["title"] = title } });
foreach (var banner in (await banners.BannersGetAsync()).Data) Console.WriteLine($"Banner {banner.Id}: {banner.Attributes["title"]}");
