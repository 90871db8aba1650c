// Stand-in for the real content server: its REST API (../shared/CONTRACT.md) in memory.
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;

var app = WebApplication.Create(args);
var api = app.MapGroup("/api");
var bannerId = 0;
var banners = new Dictionary<int, JsonObject>();
var roots = new Dictionary<int, int>();
JsonObject faq = null;
Store files = new(), users = new(), roles = new();
var bytes = new Dictionary<int, byte[]>();
var passwords = new Dictionary<int, string>();
var ok = new { ok = true };
roles.Add(new() { ["name"] = "Authenticated", ["description"] = "Signed-in users", ["type"] = "authenticated", ["nb_users"] = 0 });
roles.Add(new() { ["name"] = "Public", ["description"] = "Everyone", ["type"] = "public", ["nb_users"] = 0 });

IResult Fail(int status, string message) => Results.Json(new { data = (object)null, error = new { status, name = $"{(System.Net.HttpStatusCode)status}Error", message } }, statusCode: status);
IResult Answer(object value) => value == null ? Fail(404, "Not Found") : Results.Json(value);
JsonObject Merge(JsonObject target, JsonNode source)
{
    foreach (var (key, value) in source.AsObject()) target[key] = value?.DeepClone();
    return target;
}
object Data(int id, JsonObject attributes) => attributes == null ? null : new { data = new { id, attributes }, meta = new { } };
int Compare(JsonNode x, JsonNode y) => x is JsonValue a && y is JsonValue b && a.TryGetValue(out double m) && b.TryGetValue(out double n) ? m.CompareTo(n) : string.CompareOrdinal($"{x}", $"{y}");

api.MapGet("banners", (HttpRequest request) =>
{
    int? Number(string name) => int.TryParse(request.Query[$"pagination[{name}]"], out var value) ? value : null;
    var locale = request.Query["locale"].FirstOrDefault() ?? "en";
    var list = banners.Where(b => $"{b.Value["locale"]}" == locale).Select(b => new { id = b.Key, attributes = b.Value }).ToList();
    var sort = $"{request.Query["sort"]}".Split(':');
    if (sort[0] != "") list.Sort((x, y) => Compare(x.attributes[sort[0]], y.attributes[sort[0]]) * (sort[^1] == "desc" ? -1 : 1));
    var byStart = Number("start") != null || Number("limit") != null;
    int size = (byStart ? Number("limit") : Number("pageSize")) ?? 25, page = Number("page") ?? 1, skip = byStart ? Number("start") ?? 0 : (page - 1) * size;
    object pagination = byStart ? new { start = skip, limit = size, total = list.Count } : new { page, pageSize = size, pageCount = (list.Count + size - 1) / size, total = list.Count };
    return new { data = list.Skip(skip).Take(size), meta = new { pagination } };
});
api.MapPost("banners", (JsonObject body) =>
{
    roots[++bannerId] = bannerId;
    return Data(bannerId, banners[bannerId] = Merge(new() { ["locale"] = "en" }, body["data"]));
});
api.MapGet("banners/{id:int}", (int id) => Answer(Data(id, banners.GetValueOrDefault(id))));
api.MapPut("banners/{id:int}", (int id, JsonObject body) => Answer(Data(id, banners.TryGetValue(id, out var attributes) ? Merge(attributes, body["data"]) : null)));
api.MapDelete("banners/{id:int}", (int id) => Answer(banners.Remove(id) ? id : null));
api.MapPost("banners/{id:int}/localizations", (int id, JsonObject body) =>
{
    if (!banners.ContainsKey(id)) return Answer(null);
    if (banners.Any(b => roots[b.Key] == roots[id] && $"{b.Value["locale"]}" == $"{body["locale"]}")) return Fail(400, "This locale already exists");
    roots[++bannerId] = roots[id];
    banners[bannerId] = Merge(new(), body);
    return Results.Json(Merge(new() { ["id"] = bannerId }, body));
});

api.MapGet("faq", () => Answer(Data(1, faq)));
api.MapPut("faq", (JsonObject body) => Data(1, faq = Merge(faq ?? new(), body["data"])));
api.MapDelete("faq", () =>
{
    var found = faq != null;
    faq = null;
    return Answer(found ? 1 : null);
});

async Task<JsonObject> Keep(JsonObject file, IFormFile part)
{
    using var data = new MemoryStream();
    await part.CopyToAsync(data);
    bytes[(int)file["id"]] = data.ToArray();
    return Merge(file, new JsonObject { ["mime"] = part.ContentType, ["size"] = Math.Round(data.Length / 1000.0, 2) });
}
api.MapPost("upload", async (HttpRequest request) =>
{
    var form = await request.ReadFormAsync();
    if (!int.TryParse(request.Query["id"], out var id))
    {
        var made = new List<JsonObject>();
        foreach (var part in form.Files.GetFiles("files"))
        {
            var (hash, ext) = (Convert.ToHexString(RandomNumberGenerator.GetBytes(8)), Path.GetExtension(part.FileName));
            made.Add(await Keep(files.Add(new() { ["name"] = part.FileName, ["hash"] = hash, ["ext"] = ext, ["url"] = $"/uploads/{hash}{ext}" }), part));
        }
        return Results.Json(made);
    }
    if (!files.TryGetValue(id, out var file)) return Answer(null);
    var info = JsonNode.Parse(form["fileInfo"].FirstOrDefault() ?? "{}");
    foreach (var key in new[] { "name", "alternativeText", "caption" }) file[key] = (info[key] ?? file[key])?.DeepClone();
    return Results.Json(new[] { form.Files["files"] is { } replacement ? await Keep(file, replacement) : file });
});
app.MapGet("/uploads/{name}", (string name) => files.Values.FirstOrDefault(f => $"{f["url"]}" == "/uploads/" + name) is { } file ? Results.Bytes(bytes[(int)file["id"]], $"{file["mime"]}") : Answer(null));
api.MapGet("upload/files", () => files.Values);
api.MapGet("upload/files/{id:int}", (int id) => Answer(files.GetValueOrDefault(id)));
api.MapDelete("upload/files/{id:int}", (int id) => Answer(files.Remove(id, out var file) ? file : null));

api.MapGet("users-permissions/permissions", () =>
{
    var permissions = new JsonObject();
    foreach (var route in ((IEndpointRouteBuilder)app).DataSources.SelectMany(d => d.Endpoints).Select(e => $"{e.DisplayName}".Split(' ', '/')).Where(r => r.Length > 4 && r[3] == "api"))
    {
        var name = route[4].TrimEnd('s');
        var verb = route[1] switch { "GET" => route[^1].StartsWith('{') ? "findOne" : "find", "POST" => "create", "PUT" => "update", _ => "delete" };
        var controller = (permissions["api::" + name] ??= new JsonObject { ["controllers"] = new JsonObject { [name] = new JsonObject() } })["controllers"][name];
        controller[string.Join(".", route.Skip(5).Where(w => !w.StartsWith('{')).Append(verb))] = new JsonObject { ["enabled"] = false, ["policy"] = "" };
    }
    return new { permissions };
});
api.MapGet("users-permissions/roles", () => new { roles = roles.Values });
api.MapGet("users-permissions/roles/{id:int}", (int id) => Answer(roles.TryGetValue(id, out var role) ? new { role } : null));
api.MapPost("users-permissions/roles", (JsonObject body) =>
{
    if (body["name"] == null) return Fail(400, "A role needs a name");
    roles.Add(Merge(new() { ["nb_users"] = 0 }, body));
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
JsonObject Caller(HttpRequest request)
{
    var header = $"{request.Headers.Authorization}";
    var pair = header.StartsWith("basic ", StringComparison.OrdinalIgnoreCase) ? Encoding.UTF8.GetString(Convert.FromBase64String(header[6..])).Split(':', 2) : [];
    return pair.Length == 2 && Find(pair[0]) is { } user && passwords[(int)user["id"]] == pair[1] ? user : null;
}

api.MapGet("users", () => users.Values);
api.MapGet("users/me", (HttpRequest request) => Caller(request) is { } user ? Results.Json(user) : Fail(401, "Missing or invalid credentials"));
api.MapGet("users/count", () => users.Count);
api.MapGet("users/{id:int}", (int id) => Answer(users.GetValueOrDefault(id)));
api.MapPost("users", (JsonObject body) =>
{
    string username = $"{body["username"]}", email = $"{body["email"]}", password = $"{body["password"]}";
    if (new[] { username, email, password }.Contains("")) return Fail(400, "Username, email and password are needed");
    if (Find(username) != null || Find(email) != null) return Fail(400, "Email or Username are already taken");
    var user = users.Add(new() { ["username"] = username, ["email"] = email, ["provider"] = "local", ["confirmed"] = false, ["blocked"] = false });
    passwords[(int)user["id"]] = password;
    return Results.Json(user, statusCode: 201);
});
api.MapPut("users/{id:int}", (int id, JsonObject body) =>
{
    if (!users.TryGetValue(id, out var user)) return Answer(null);
    passwords[id] = body.Remove("password", out var password) ? $"{password}" : passwords[id];
    return Results.Json(Merge(user, body));
});
api.MapDelete("users/{id:int}", (int id) => Answer(users.Remove(id, out var user) ? user : null));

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
