/*
 * Tests that run the in-memory content server through WebApplicationFactory and reach it through
 * the client classes registered by AddCyviNiaContentApiClient. xUnit creates a new instance for
 * each test, so each test gets its own factory and therefore fresh server state, which is why the
 * ids in the assertions start at 1. Client<T> replaces the client's HttpClient with one from the
 * factory and sets the credentials. Mailed reads the code the server last wrote to its fake log as
 * mail.
 */
using System.Text;
using EldeLio.Content.Client;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Testing;
using Newtonsoft.Json.Linq;
using Xunit;

public class ClientTests : IDisposable
{
    private readonly WebApplicationFactory<Program> server = new WebApplicationFactory<Program>().WithWebHostBuilder(b => b.ConfigureServices(s => s.AddFakeLogging()));

    public void Dispose() => server.Dispose();

    /// <summary>
    /// Each call builds its own service provider, so clients with different credentials can work
    /// against the same server within one test.
    /// </summary>
    private T Client<T>(string username = null, string password = null, string address = "http://localhost/api/")
    {
        var services = new ServiceCollection();
        services.AddCyviNiaContentApiClient(new CyviNiaContentApiClientOptions(address) { HttpClientFactory = _ => server.CreateClient() });
        services.Configure<CyviNiaContentApiClientConfig>(c => (c.Username, c.Password) = (username, password));
        return services.BuildServiceProvider().GetRequiredService<T>();
    }

    /// <summary>
    /// Returns the status code carried by the exception; the assertion fails if the call succeeds
    /// or throws another type.
    /// </summary>
    private static async Task<int> Status(Func<Task> call) => (await Assert.ThrowsAsync<EldeLioContentApiException>(call)).StatusCode;

    private static Dictionary<string, object> Fields(string key, object value) => new() { [key] = value };

    private static Body7 User(string name) => new() { Username = name, Email = name + "@mail.test", Password = "secret" };

    /// <summary>
    /// Takes the last space-separated word of the newest "Mail to" log record, which is the code
    /// the server appended; it throws if no mail was logged.
    /// </summary>
    private string Mailed() => server.Services.GetFakeLogCollector().GetSnapshot().Last(r => r.Message.StartsWith("Mail to")).Message.Split(' ').Last();

    [Fact]
    public async Task Banners()
    {
        var banners = Client<IBannerClient>();
        foreach (var title in new[] { "b", "c", "a" }) await banners.BannersPostAsync(new BannerRequest { Data = Fields("title", title) });
        var page = await banners.BannersGetAsync(sort: "title:desc", paginationpage: 2, paginationpageSize: 2);
        // Posts b, c and a get ids 1, 2 and 3. Sorted by title descending this gives c, b, a, so
        // page 2 with size 2 skips two and holds only a, id 3; pageCount is (3 + 2 - 1) / 2 = 2,
        // and the total is 3.
        Assert.Equal((3L, 2, 3), (page.Data.Single().Id, page.Meta.Pagination.PageCount, page.Meta.Pagination.Total));
        var french = new BannerLocalizationRequest { Locale = "fr", AdditionalProperties = Fields("title", "Salut") };
        // The localization takes the next id, 4, and is the only banner that matches locale fr in
        // the following query.
        Assert.Equal(4L, (await banners.LocalizationsAsync(1, french)).Id);
        Assert.Equal("Salut", (await banners.BannersGetAsync(locale: "fr")).Data.Single().Attributes["title"]);
        await banners.BannersPutAsync(1, new BannerRequest { Data = Fields("title", "d") });
        Assert.Equal("d", (await banners.BannersGetAsync(1)).Data.Attributes["title"]);
        Assert.Equal(1, await banners.BannersDeleteAsync(1));
        // The server's 404 answer reaches the test as an exception thrown by SendAsync.
        Assert.Equal(404, await Status(() => banners.BannersGetAsync(1)));
    }

    [Fact]
    public async Task Faq()
    {
        // An address without a trailing slash must still reach /api/faq, because SendAsync adds
        // the slash itself.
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
        // Replaces the content of file 1 with c.txt and renames it through fileInfo; file 2 keeps
        // b.txt until it is deleted.
        await upload.IndexAsync("1", new EldeLio.Content.Client.FileInfo { Name = "c.txt" }, Text("c"));
        var file = await upload.FilesGetAsync("1");
        Assert.Equal(("c.txt", "text/plain"), (file.Name, file.Mime));
        Assert.Equal("b.txt", (await upload.FilesDeleteAsync("2")).Name);
        Assert.Equal(404, await Status(() => upload.FilesGetAsync("2")));
    }

    [Fact]
    public async Task RolesAndPermissions()
    {
        var client = Client<IUsersPermissions_Users_and_RolesClient>();
        Assert.False((bool)((JObject)(await client.PermissionsAsync()).Permissions["api::banners"])["GET /api/banners"]["enabled"]);
        await client.RolesPostAsync(new { name = "Editor" });
        // The server starts with two roles, so the new role gets id 3, which the next calls use.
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
        // The client's settings leave null properties of Body8 out of the JSON, so only the
        // username is merged into bob's record.
        await client.UsersPutAsync("2", new Body8 { Username = "rob" });
        Assert.Equal("rob", (await client.UsersGetAsync("2")).Username);
        Assert.Equal("rob", (await client.UsersDeleteAsync("2")).Username);
        Assert.Equal(1, await client.CountAsync());
        Assert.Equal(400, await Status(() => client.UsersPostAsync(User("ann"))));
        // The server accepts either the username or the email as the identifier in the
        // credentials; the email is used here.
        Assert.Equal("ann", (await Client<IUsersPermissions_Users_and_RolesClient>("ann@mail.test", "secret").MeAsync()).Username);
    }

    [Fact]
    public async Task SignInAndPasswords()
    {
        var auth = Client<IUsersPermissions__AuthClient>();
        await auth.RegisterAsync(User("ann"));
        Assert.Equal(400, await Status(() => auth.LocalAsync(new Body { Identifier = "ann", Password = "wrong" })));
        await auth.ForgotPasswordAsync(new Body3 { Email = "ann@mail.test" });
        await auth.ResetPasswordAsync(new Body4 { Code = Mailed(), Password = "second", PasswordConfirmation = "second" });
        // Changing a password needs the caller's credentials as well as the current password, so a
        // client built for ann with the reset password is used.
        await Client<IUsersPermissions__AuthClient>("ann", "second").ChangePasswordAsync(new Body5 { CurrentPassword = "second", Password = "third", PasswordConfirmation = "third" });
        Assert.Equal("ann", (await auth.LocalAsync(new Body { Identifier = "ann", Password = "third" })).User.Username);
    }

    [Fact]
    public async Task EmailConfirmation()
    {
        var auth = Client<IUsersPermissions__AuthClient>();
        await auth.RegisterAsync(User("ann"));
        Assert.True((await auth.SendEmailConfirmationAsync(new Body6 { Email = "ann@mail.test" })).Sent);
        await auth.EmailConfirmationAsync(Mailed());
        Assert.True((await auth.LocalAsync(new Body { Identifier = "ann", Password = "secret" })).User.Confirmed);
    }

    [Fact]
    public async Task ProvidersAreDisabled() => Assert.Equal(400, await Status(() => Client<IUsersPermissions__AuthClient>().ConnectAsync("github")));
}
