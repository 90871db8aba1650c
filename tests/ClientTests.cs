using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using EldeLio.Content.Client;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json.Linq;
using Xunit;

public class ClientTests : IDisposable
{
    private readonly MailLog mail = new MailLog();
    private readonly WebApplicationFactory<Program> server;

    public ClientTests() => server = new WebApplicationFactory<Program>().WithWebHostBuilder(b => b.ConfigureLogging(l => l.AddProvider(mail)));

    public void Dispose() => server.Dispose();

    private T Client<T>(string username = null, string password = null)
    {
        var services = new ServiceCollection();
        services.AddCyviNiaContentApiClient(new CyviNiaContentApiClientOptions("http://localhost/api/") { HttpClientFactory = _ => server.CreateClient() });
        services.Configure<CyviNiaContentApiClientConfig>(c => (c.Username, c.Password) = (username, password));
        return services.BuildServiceProvider().GetRequiredService<T>();
    }

    private static async Task<int> Status(Func<Task> call) => (await Assert.ThrowsAsync<EldeLioContentApiException>(call)).StatusCode;

    private static Dictionary<string, object> Fields(string key, object value) => new Dictionary<string, object> { [key] = value };

    private string Mailed() => mail.Lines.Last(l => l.StartsWith("Mail to")).Split(' ').Last();

    [Fact]
    public async Task Banners()
    {
        var banners = Client<IBannerClient>();
        foreach (var order in new[] { 2, 10, 3 })
        {
            await banners.BannersPostAsync(new BannerRequest { Data = Fields("order", order) });
        }
        var page = await banners.BannersGetAsync(sort: "order:desc", paginationpage: 2, paginationpageSize: 2);
        var id = page.Data.Single().Id;
        Assert.Equal((1L, 2, 3), (id, page.Meta.Pagination.PageCount, page.Meta.Pagination.Total));
        Assert.Equal(3L, (await banners.BannersGetAsync(sort: "order", paginationstart: 1, paginationlimit: 1)).Data.Single().Id);
        Assert.Equal("fr", (await banners.LocalizationsAsync(id, new BannerLocalizationRequest { Locale = "fr", AdditionalProperties = Fields("title", "à") })).Locale);
        Assert.Equal("à", (await banners.BannersGetAsync(locale: "fr")).Data.Single().Attributes["title"]);
        Assert.Equal(400, await Status(() => banners.LocalizationsAsync(id, new BannerLocalizationRequest { Locale = "fr" })));
        await banners.BannersPutAsync(id, new BannerRequest { Data = Fields("title", "d") });
        Assert.Equal("d", (await banners.BannersGetAsync(id)).Data.Attributes["title"]);
        Assert.Equal(id, await banners.BannersDeleteAsync(id));
        Assert.Equal(404, await Status(() => banners.BannersGetAsync(id)));
    }

    [Fact]
    public async Task Faq()
    {
        var faq = Client<IFaqClient>();
        Assert.Equal(404, await Status(() => faq.FaqGetAsync()));
        await faq.FaqPutAsync(new FaqRequest { Data = Fields("question", "q") });
        await faq.FaqPutAsync(new FaqRequest { Data = Fields("answer", "a") });
        var entry = (await faq.FaqGetAsync()).Data;
        Assert.Equal(("q", "a"), (entry.Attributes["question"], entry.Attributes["answer"]));
        Assert.Equal(entry.Id, await faq.FaqDeleteAsync());
        Assert.Equal(404, await Status(() => faq.FaqDeleteAsync()));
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
        FileParameter Text(string name) => new FileParameter(new MemoryStream(Encoding.UTF8.GetBytes(name)), name, "text/plain");
        var made = (await upload.UploadAsync(files: new[] { Text("a.txt"), Text("b.txt") })).Select(f => $"{f.Id}").ToList();
        Assert.Equal(new[] { "a.txt", "b.txt" }, (await upload.FilesGetAsync()).Select(f => f.Name));
        await upload.IndexAsync(made[0], new EldeLio.Content.Client.FileInfo { Name = "c.txt", Caption = "c" }, Text("new"));
        var file = await upload.FilesGetAsync(made[0]);
        Assert.Equal(("c.txt", "c", "new"), (file.Name, file.Caption, await server.CreateClient().GetStringAsync(file.Url)));
        Assert.Equal("b.txt", (await upload.FilesDeleteAsync(made[1])).Name);
        Assert.Equal(404, await Status(() => upload.FilesGetAsync(made[1])));
    }

    [Fact]
    public async Task RolesAndPermissions()
    {
        var client = Client<IUsersPermissions_Users_and_RolesClient>();
        Assert.False((bool)((JObject)(await client.PermissionsAsync()).Permissions["api::banner"]).SelectToken("controllers.banner.find.enabled"));
        Assert.True((await client.RolesPostAsync(new { name = "Editor", type = "editor" })).Ok);
        Assert.Equal(400, await Status(() => client.RolesPostAsync(new { type = "none" })));
        var id = $"{(await client.RolesGetAsync()).Roles.Single(r => r.Name == "Editor").Id}";
        await client.RolesPutAsync(id, new { description = "Writes" });
        Assert.Equal(("Editor", "Writes"), ((await client.RolesGetAsync(id)).Role.Name, (await client.RolesGetAsync(id)).Role.Description));
        Assert.True((await client.RolesDeleteAsync(id)).Ok);
        Assert.Equal(404, await Status(() => client.RolesGetAsync(id)));
    }

    [Fact]
    public async Task Users()
    {
        var client = Client<IUsersPermissions_Users_and_RolesClient>();
        foreach (var name in new[] { "ann", "bob" })
        {
            await client.UsersPostAsync(new Body7 { Username = name, Email = name + "@mail.test", Password = "secret" });
        }
        var bob = $"{(await client.UsersGetAsync()).Last().Id}";
        Assert.Equal("rob", (await client.UsersPutAsync(bob, new Body8 { Username = "rob" })).Username);
        Assert.Equal("rob", (await client.UsersGetAsync(bob)).Username);
        Assert.Equal(2, await client.CountAsync());
        await client.UsersDeleteAsync(bob);
        Assert.Equal(1, await client.CountAsync());
        Assert.Equal(400, await Status(() => client.UsersPostAsync(new Body7 { Username = "ann", Email = "new@mail.test", Password = "secret" })));
    }

    [Fact]
    public async Task MeIsTheConfiguredUser()
    {
        await Client<IUsersPermissions_Users_and_RolesClient>().UsersPostAsync(new Body7 { Username = "ann", Email = "ann@mail.test", Password = "secret" });
        Assert.Equal("ann", (await Client<IUsersPermissions_Users_and_RolesClient>("ann@mail.test", "secret").MeAsync()).Username);
        Assert.Equal(401, await Status(() => Client<IUsersPermissions_Users_and_RolesClient>("ann", "wrong").MeAsync()));
    }

    [Fact]
    public async Task LocalSignIn()
    {
        var auth = Client<IUsersPermissions__AuthClient>();
        var registered = await auth.RegisterAsync(new Body2 { Username = "ann", Email = "ann@mail.test", Password = "secret" });
        var signedIn = await auth.LocalAsync(new Body { Identifier = "ann", Password = "secret" });
        Assert.Equal(registered.User.Id, signedIn.User.Id);
        Assert.NotEqual(registered.Jwt, signedIn.Jwt);
        Assert.Equal(400, await Status(() => auth.LocalAsync(new Body { Identifier = "ann", Password = "wrong" })));
    }

    [Fact]
    public async Task PasswordResetAndChange()
    {
        var auth = Client<IUsersPermissions__AuthClient>();
        await auth.RegisterAsync(new Body2 { Username = "ann", Email = "ann@mail.test", Password = "first" });
        Assert.True((await auth.ForgotPasswordAsync(new Body3 { Email = "ann@mail.test" })).Ok);
        var code = Mailed();
        Assert.Equal(400, await Status(() => auth.ResetPasswordAsync(new Body4 { Code = code, Password = "second", PasswordConfirmation = "other" })));
        await auth.ResetPasswordAsync(new Body4 { Code = code, Password = "second", PasswordConfirmation = "second" });
        var changer = Client<IUsersPermissions__AuthClient>("ann", "second");
        Assert.Equal(400, await Status(() => changer.ChangePasswordAsync(new Body5 { CurrentPassword = "first", Password = "third", PasswordConfirmation = "third" })));
        await changer.ChangePasswordAsync(new Body5 { CurrentPassword = "second", Password = "third", PasswordConfirmation = "third" });
        Assert.Equal("ann", (await auth.LocalAsync(new Body { Identifier = "ann@mail.test", Password = "third" })).User.Username);
    }

    [Fact]
    public async Task EmailConfirmation()
    {
        var auth = Client<IUsersPermissions__AuthClient>();
        await auth.RegisterAsync(new Body2 { Username = "ann", Email = "ann@mail.test", Password = "secret" });
        Assert.True((await auth.SendEmailConfirmationAsync(new Body6 { Email = "ann@mail.test" })).Sent);
        await auth.EmailConfirmationAsync(Mailed());
        Assert.True((await auth.LocalAsync(new Body { Identifier = "ann", Password = "secret" })).User.Confirmed);
        Assert.Equal(400, await Status(() => auth.SendEmailConfirmationAsync(new Body6 { Email = "nobody@mail.test" })));
    }

    [Fact]
    public async Task ProvidersAreRefused()
    {
        var error = await Assert.ThrowsAsync<EldeLioContentApiException>(() => Client<IUsersPermissions__AuthClient>().ConnectAsync("github"));
        Assert.Equal(400, error.StatusCode);
        Assert.Contains("This provider is disabled", error.Response);
    }
}

/// <summary>Keeps what the stand-in logs, where it writes the mails it would send.</summary>
public sealed class MailLog : ILoggerProvider, ILogger
{
    public readonly ConcurrentQueue<string> Lines = new ConcurrentQueue<string>();

    public ILogger CreateLogger(string categoryName) => this;

    public IDisposable BeginScope<TState>(TState state) => null;

    public bool IsEnabled(LogLevel logLevel) => true;

    public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter) => Lines.Enqueue(formatter(state, exception));

    public void Dispose()
    {
    }
}
