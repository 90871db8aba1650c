using System;
using System.Collections.Generic;
using EldeLio.Content.Client;
using Microsoft.Extensions.DependencyInjection;

// Registers the clients for the API root given as the argument, creates two banners and lists them.
var services = new ServiceCollection();
services.AddCyviNiaContentApiClient(new CyviNiaContentApiClientOptions(args[0]));
var banners = services.BuildServiceProvider().GetRequiredService<IBannerClient>();
foreach (var title in new[] { "Welcome", "Summer sale" })
{
    var made = await banners.BannersPostAsync(new BannerRequest { Data = new Dictionary<string, object> { ["title"] = title } });
    Console.WriteLine($"Created banner {made.Data.Id}: {title}");
}
var list = await banners.BannersGetAsync(sort: "title");
foreach (var banner in list.Data)
{
    Console.WriteLine($"Banner {banner.Id}: {banner.Attributes["title"]} ({banner.Attributes["locale"]})");
}
Console.WriteLine($"{list.Meta.Pagination.Total} banners in all");
