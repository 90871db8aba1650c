// Stand-in for the real content server: its REST API (../shared/CONTRACT.md) in memory. Mail and third-party sign-in are not rebuilt: mails go to its log.
using System.Text;
using System.Text.Json.Nodes;

var app = WebApplication.Create(args);
var api = app.MapGroup("/api");
var bannerId = 0;
var banners = new Dictionary<int, JsonObject>();
JsonObject faq = null;
Store files = new(), users = new(), roles = new();
var passwords = new Dictionary<int, string>();
var resetCodes = new Dictionary<string, JsonObject>();
var confirmations = new Dictionary<string, JsonObject>();
var ok = new { ok = true };
foreach (var name in new[] { "Authenticated", "Public" }) roles.Add(new() { ["name"] = name, ["type"] = name.ToLower() });

IResult Fail(int status, string message) => Results.Json(new { data = (object)null, error = new { status, name = $"{(System.Net.HttpStatusCode)status}Error", message } }, statusCode: status);
IResult Answer(object value) => value == null ? Fail(404, "Not Found") : Results.Json(value);
JsonObject Merge(JsonObject target, JsonNode source)
{
    foreach (var (key, value) in source.AsObject()) target[key] = value?.DeepClone();
    return target;
}
object Data(int id, JsonObject attributes) => attributes == null ? null : new { data = new { id, attributes }, meta = new { } };
string Token() => Guid.NewGuid().ToString("N");

api.MapGet("banners", (HttpRequest request) =>
{
    int Number(string name, int fallback) => int.TryParse(request.Query[$"pagination[{name}]"], out var value) ? value : fallback;
    var locale = request.Query["locale"].FirstOrDefault() ?? "en";
    var list = banners.Where(b => $"{b.Value["locale"]}" == locale).Select(b => new { id = b.Key, attributes = b.Value }).ToList();
    var sort = $"{request.Query["sort"]}".Split(':');
    if (sort[0] != "") list.Sort((x, y) => string.CompareOrdinal($"{x.attributes[sort[0]]}", $"{y.attributes[sort[0]]}") * (sort[^1] == "desc" ? -1 : 1));
    int size = Number("pageSize", 25), page = Number("page", 1);
    return new { data = list.Skip((page - 1) * size).Take(size), meta = new { pagination = new { page, pageSize = size, pageCount = (list.Count + size - 1) / size, total = list.Count } } };
});
api.MapPost("banners", (JsonObject body) => Data(++bannerId, banners[bannerId] = Merge(new() { ["locale"] = "en" }, body["data"])));
api.MapGet("banners/{id:int}", (int id) => Answer(Data(id, banners.GetValueOrDefault(id))));
api.MapPut("banners/{id:int}", (int id, JsonObject body) => Answer(Data(id, banners.TryGetValue(id, out var attributes) ? Merge(attributes, body["data"]) : null)));
api.MapDelete("banners/{id:int}", (int id) => Answer(banners.Remove(id) ? id : null));
api.MapPost("banners/{id:int}/localizations", (int id, JsonObject body) => Answer(banners.ContainsKey(id) ? Merge(new() { ["id"] = ++bannerId }, banners[bannerId] = Merge(new(), body)) : null));

api.MapGet("faq", () => Answer(Data(1, faq)));
api.MapPut("faq", (JsonObject body) => Data(1, faq = Merge(faq ?? new(), body["data"])));
api.MapDelete("faq", () =>
{
    var found = faq != null;
    faq = null;
    return Answer(found ? 1 : null);
});

JsonObject Keep(JsonObject file, IFormFile part) => Merge(file, new JsonObject { ["name"] = part.FileName, ["ext"] = Path.GetExtension(part.FileName), ["mime"] = part.ContentType, ["size"] = Math.Round(part.Length / 1000.0, 2) });
api.MapPost("upload", async (HttpRequest request) =>
{
    var form = await request.ReadFormAsync();
    if (!int.TryParse(request.Query["id"], out var id)) return Results.Json(form.Files.GetFiles("files").Select(part => Keep(files.Add(new() { ["hash"] = Token() }), part)).ToList());
    if (!files.TryGetValue(id, out var file)) return Answer(null);
    if (form.Files["files"] is { } replacement) Keep(file, replacement);
    var info = JsonNode.Parse(form["fileInfo"].FirstOrDefault() ?? "{}");
    foreach (var key in new[] { "name", "alternativeText", "caption" }) file[key] = (info[key] ?? file[key])?.DeepClone();
    return Results.Json(new[] { file });
});
api.MapGet("upload/files", () => files.Values);
api.MapGet("upload/files/{id:int}", (int id) => Answer(files.GetValueOrDefault(id)));
api.MapDelete("upload/files/{id:int}", (int id) => Answer(files.Remove(id, out var file) ? file : null));

api.MapGet("users-permissions/permissions", () =>
{
    var permissions = new JsonObject();
    foreach (var route in ((IEndpointRouteBuilder)app).DataSources.SelectMany(d => d.Endpoints).Select(e => $"{e.DisplayName}"[6..]).Where(r => r.Contains(" /api/")))
    {
        (permissions["api::" + route.Split('/')[2]] ??= new JsonObject())[route] = new JsonObject { ["enabled"] = false, ["policy"] = "" };
    }
    return new { permissions };
});
api.MapGet("users-permissions/roles", () => new { roles = roles.Values });
api.MapGet("users-permissions/roles/{id:int}", (int id) => Answer(roles.TryGetValue(id, out var role) ? new { role } : null));
api.MapPost("users-permissions/roles", (JsonObject body) =>
{
    if (body["name"] == null) return Fail(400, "A role needs a name");
    roles.Add(body);
    return Results.Json(ok);
});
api.MapPut("users-permissions/roles/{id:int}", (int id, JsonObject body) =>
{
    if (!roles.TryGetValue(id, out var role)) return Answer(null);
    Merge(role, body);
    return Results.Json(ok);
});
api.MapDelete("users-permissions/roles/{id:int}", (int id) => Answer(roles.Remove(id) ? ok : null));

JsonObject Find(string identifier) => users.Values.FirstOrDefault(u => $"{u["username"]}" == identifier || $"{u["email"]}" == identifier);
JsonObject Check(string identifier, string password) => Find(identifier) is { } user && passwords[(int)user["id"]] == password ? user : null;
JsonObject Caller(HttpRequest request)
{
    var header = $"{request.Headers.Authorization}";
    var pair = header.StartsWith("basic ", StringComparison.OrdinalIgnoreCase) ? Encoding.UTF8.GetString(Convert.FromBase64String(header[6..])).Split(':', 2) : [];
    return pair.Length == 2 ? Check(pair[0], pair[1]) : null;
}
IResult SignIn(JsonObject user, string password = null)
{
    passwords[(int)user["id"]] = password ?? passwords[(int)user["id"]];
    // The jwt returned here is a random 32-digit hex string from Token, not a signed JSON Web
    // Token, and no route reads it back. Callers are identified only by the Basic credentials that
    // Caller decodes.
    return Results.Json(new { jwt = Token(), user });
}
IResult Register(JsonObject body, Func<JsonObject, IResult> answer)
{
    string username = $"{body["username"]}", email = $"{body["email"]}", password = $"{body["password"]}";
    if (new[] { username, email, password }.Contains("")) return Fail(400, "Username, email and password are needed");
    if (Find(username) != null || Find(email) != null) return Fail(400, "Email or Username are already taken");
    var user = users.Add(new() { ["username"] = username, ["email"] = email, ["provider"] = "local", ["confirmed"] = false, ["blocked"] = false });
    passwords[(int)user["id"]] = password;
    return answer(user);
}
IResult Mail(Dictionary<string, JsonObject> codes, JsonObject body, string text, object answer)
{
    if (Find($"{body["email"]}") is not { } user) return Fail(400, "No user with this email");
    var code = Token();
    codes[code] = user;
    app.Logger.LogInformation("Mail to {Email}: {Text} {Code}", user["email"], text, code);
    return Results.Json(answer);
}

api.MapGet("users", () => users.Values);
api.MapGet("users/me", (HttpRequest request) => Caller(request) is { } user ? Results.Json(user) : Fail(401, "Missing or invalid credentials"));
api.MapGet("users/count", () => users.Count);
api.MapGet("users/{id:int}", (int id) => Answer(users.GetValueOrDefault(id)));
api.MapPost("users", (JsonObject body) => Register(body, user => Results.Json(user, statusCode: 201)));
api.MapPut("users/{id:int}", (int id, JsonObject body) =>
{
    if (!users.TryGetValue(id, out var user)) return Answer(null);
    passwords[id] = body.Remove("password", out var password) ? $"{password}" : passwords[id];
    return Results.Json(Merge(user, body));
});
api.MapDelete("users/{id:int}", (int id) => Answer(users.Remove(id, out var user) ? user : null));

api.MapPost("auth/local", (JsonObject body) => Check($"{body["identifier"]}", $"{body["password"]}") is { } user ? SignIn(user) : Fail(400, "Invalid identifier or password"));
api.MapPost("auth/local/register", (JsonObject body) => Register(body, user => SignIn(user)));
api.MapPost("auth/forgot-password", (JsonObject body) => Mail(resetCodes, body, "reset your password with the code", ok));
api.MapPost("auth/send-email-confirmation", (JsonObject body) => Mail(confirmations, body, "confirm your email with the confirmation", new { email = $"{body["email"]}", sent = true }));
api.MapPost("auth/reset-password", (JsonObject body) =>
    $"{body["password"]}" != $"{body["passwordConfirmation"]}" || !resetCodes.Remove($"{body["code"]}", out var user) ? Fail(400, "Wrong code or passwords that differ") : SignIn(user, $"{body["password"]}"));
api.MapPost("auth/change-password", (HttpRequest request, JsonObject body) =>
    Caller(request) is not { } user ? Fail(401, "Missing or invalid credentials")
    : passwords[(int)user["id"]] != $"{body["currentPassword"]}" || $"{body["password"]}" != $"{body["passwordConfirmation"]}" ? Fail(400, "Wrong current password or passwords that differ")
    : SignIn(user, $"{body["password"]}"));
api.MapGet("auth/email-confirmation", (HttpRequest request) =>
{
    if (!confirmations.Remove($"{request.Query["confirmation"]}", out var user)) return Fail(400, "Invalid token");
    user["confirmed"] = true;
    return Results.Redirect("/", true);
});
app.MapGet("/", () => new { });
IResult Disabled() => Fail(400, "This provider is disabled");
api.MapGet("connect/{provider}", Disabled);
api.MapGet("auth/{provider}/callback", Disabled);

app.Run();

/// <summary>Items by id; each new item gets the next id.</summary>
class Store : Dictionary<int, JsonObject>
{
    private int last;

    public JsonObject Add(JsonObject item)
    {
        item["id"] = ++last;
        return this[last] = item;
    }
}
