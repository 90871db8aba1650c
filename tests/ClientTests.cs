using System.Text;
using EldeLio.Content.Client;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json.Linq;
using Xunit;

public class ClientTests : IDisposable
{
    private readonly WebApplicationFactory<Program> server = new WebApplicationFactory<Program>();

    public void Dispose() => server.Dispose();

    private T Client<T>(string username = null, string password = null, string address = "http://localhost/api/")
    {
        var services = new ServiceCollection();
        services.AddCyviNiaContentApiClient(new CyviNiaContentApiClientOptions(address) { HttpClientFactory = _ => server.CreateClient() });
        services.Configure<CyviNiaContentApiClientConfig>(c => (c.Username, c.Password) = (username, password));
        return services.BuildServiceProvider().GetRequiredService<T>();
    }

    private static async Task<int> Status(Func<Task> call) => (await Assert.ThrowsAsync<EldeLioContentApiException>(call)).StatusCode;

    private static Dictionary<string, object> Fields(string key, object value) => new() { [key] = value };

    private static Body7 User(string name) => new() { Username = name, Email = name + "@mail.test", Password = "secret" };

    [Fact]
    public async Task Banners()
    {
        var banners = Client<IBannerClient>();
        foreach (var order in new[] { 2, 10, 3 }) await banners.BannersPostAsync(new BannerRequest { Data = Fields("order", order) });
        var page = await banners.BannersGetAsync(sort: "order:desc", paginationpage: 2, paginationpageSize: 2);
        Assert.Equal((1L, 2, 3), (page.Data.Single().Id, page.Meta.Pagination.PageCount, page.Meta.Pagination.Total));
        Assert.Equal(3L, (await banners.BannersGetAsync(sort: "order", paginationstart: 1, paginationlimit: 1)).Data.Single().Id);
        var french = new BannerLocalizationRequest { Locale = "fr", AdditionalProperties = Fields("title", "Salut") };
        Assert.Equal(4L, (await banners.LocalizationsAsync(1, french)).Id);
        Assert.Equal("Salut", (await banners.BannersGetAsync(locale: "fr")).Data.Single().Attributes["title"]);
        await banners.BannersPutAsync(1, new BannerRequest { Data = Fields("order", 5) });
        Assert.Equal(5L, (await banners.BannersGetAsync(1)).Data.Attributes["order"]);
        Assert.Equal(1, await banners.BannersDeleteAsync(1));
        Assert.Equal(404, await Status(() => banners.BannersGetAsync(1)));
    }

    [Fact]
    public async Task Faq()
    {
        var faq = Client<IFaqClient>(address: "http://localhost/api");
        await faq.FaqPutAsync(new FaqRequest { Data = Fields("question", "q") });
        await faq.FaqPutAsync(new FaqRequest { Data = Fields("answer", "a") });
        Assert.Equal("q", (await faq.FaqGetAsync(locale: "en")).Data.Attributes["question"]);
        Assert.Equal(1, await faq.FaqDeleteAsync());
    }

    [Fact]
    public void OptionsRefuseEmptyAndRelativeAddresses()
    {
        Assert.Throws<ArgumentNullException>(() => new CyviNiaContentApiClientOptions(" "));
        Assert.Throws<UriFormatException>(() => new CyviNiaContentApiClientOptions("api"));
    }

    [Fact]
    public async Task Uploads()
    {
        var upload = Client<IUpload__FileClient>();
        FileParameter Text(string text) => new(new MemoryStream(Encoding.UTF8.GetBytes(text)), text + ".txt", "text/plain");
        await upload.UploadAsync(files: new[] { Text("a"), Text("b") });
        Assert.Equal(new[] { "a.txt", "b.txt" }, (await upload.FilesGetAsync()).Select(f => f.Name));
        await upload.IndexAsync("1", new EldeLio.Content.Client.FileInfo { Name = "c.txt" }, Text("c"));
        var file = await upload.FilesGetAsync("1");
        Assert.Equal(("c.txt", "c"), (file.Name, await server.CreateClient().GetStringAsync(file.Url)));
        Assert.Equal("b.txt", (await upload.FilesDeleteAsync("2")).Name);
        Assert.Equal(404, await Status(() => upload.FilesGetAsync("2")));
    }

    [Fact]
    public async Task RolesAndPermissions()
    {
        var client = Client<IUsersPermissions_Users_and_RolesClient>();
        Assert.False((bool)((JObject)(await client.PermissionsAsync()).Permissions["api::banner"]).SelectToken("controllers.banner.find.enabled"));
        await client.RolesPostAsync(new { name = "Editor" });
        Assert.Equal(new[] { "Authenticated", "Public", "Editor" }, (await client.RolesGetAsync()).Roles.Select(r => r.Name));
        Assert.True((await client.RolesPutAsync("3", new { description = "Writes" })).Ok);
        Assert.Equal("Writes", (await client.RolesGetAsync("3")).Role.Description);
        Assert.True((await client.RolesDeleteAsync("3")).Ok);
    }

    [Fact]
    public async Task Users()
    {
        var client = Client<IUsersPermissions_Users_and_RolesClient>();
        await client.UsersPostAsync(User("ann"));
        await client.UsersPostAsync(User("bob"));
        Assert.Equal(new[] { "ann", "bob" }, (await client.UsersGetAsync()).Select(u => u.Username));
        await client.UsersPutAsync("2", new Body8 { Username = "rob" });
        Assert.Equal("rob", (await client.UsersGetAsync("2")).Username);
        Assert.Equal("rob", (await client.UsersDeleteAsync("2")).Username);
        Assert.Equal(1, await client.CountAsync());
        Assert.Equal(400, await Status(() => client.UsersPostAsync(User("ann"))));
    }

    [Fact]
    public async Task MeIsTheConfiguredUser()
    {
        await Client<IUsersPermissions_Users_and_RolesClient>().UsersPostAsync(User("ann"));
        Assert.Equal("ann", (await Client<IUsersPermissions_Users_and_RolesClient>("ann@mail.test", "secret").MeAsync()).Username);
    }
}
