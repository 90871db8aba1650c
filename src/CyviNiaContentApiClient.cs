/*
 * Implements five client interfaces in one class. Each method maps to a "METHOD path" route
 * string, with an optional JSON or multipart body and optional query values, and every one of them
 * calls SendAsync. SendAsync builds the request on the message the base class creates and appends
 * the path to the HttpClient's BaseAddress. It throws EldeLioContentApiException on a non-success
 * status and otherwise parses the body with the shared camelCase settings. Format turns ids and
 * query values into escaped invariant-culture text, ListQuery supplies the bracketed names the
 * list endpoints use, and Form assembles uploads.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace EldeLio.Content.Client
{
    /// <summary>
    /// The config argument goes only to the base class, while httpClient sends every request and
    /// must have BaseAddress set, because SendAsync reads it to build each URI.
    /// </summary>
    public class CyviNiaContentApiClient(IOptions<CyviNiaContentApiClientConfig> config, HttpClient httpClient) : CyviNiaContentApiClientBase(config), IBannerClient, IFaqClient, IUpload__FileClient, IUsersPermissions_Users_and_RolesClient, IUsersPermissions__AuthClient
    {
        /// <summary>
        /// Used for request bodies, JSON form parts and response parsing alike. Property names are
        /// written in camelCase, so Data becomes "data", and properties whose value is null are
        /// left out of the JSON rather than sent as null.
        /// </summary>
        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            ContractResolver = new DefaultContractResolver { NamingStrategy = new CamelCaseNamingStrategy() },
            NullValueHandling = NullValueHandling.Ignore
        };

        public Task<BannerListResponse> BannersGetAsync(string sort, bool? paginationwithCount, int? paginationpage, int? paginationpageSize, int? paginationstart, int? paginationlimit, string fields, string populate, object filters, string locale, CancellationToken cancellationToken) => SendAsync<BannerListResponse>("GET banners", cancellationToken, null, ListQuery(sort, paginationwithCount, paginationpage, paginationpageSize, paginationstart, paginationlimit, fields, populate, filters, locale));
        public Task<BannerResponse> BannersPostAsync(BannerRequest body, CancellationToken cancellationToken) => SendAsync<BannerResponse>("POST banners", cancellationToken, body);
        public Task<BannerResponse> BannersGetAsync(double id, CancellationToken cancellationToken) => SendAsync<BannerResponse>("GET banners/" + Format(id), cancellationToken);
        public Task<BannerResponse> BannersPutAsync(double id, BannerRequest body, CancellationToken cancellationToken) => SendAsync<BannerResponse>("PUT banners/" + Format(id), cancellationToken, body);
        /// <summary>
        /// The success body is parsed as a bare JSON number, so a body of 1 becomes 1L.
        /// </summary>
        public Task<long> BannersDeleteAsync(double id, CancellationToken cancellationToken) => SendAsync<long>("DELETE banners/" + Format(id), cancellationToken);
        public Task<BannerLocalizationResponse> LocalizationsAsync(double id, BannerLocalizationRequest body, CancellationToken cancellationToken) => SendAsync<BannerLocalizationResponse>("POST banners/" + Format(id) + "/localizations", cancellationToken, body);

        public Task<FaqResponse> FaqGetAsync(string sort, bool? paginationwithCount, int? paginationpage, int? paginationpageSize, int? paginationstart, int? paginationlimit, string fields, string populate, object filters, string locale, CancellationToken cancellationToken) => SendAsync<FaqResponse>("GET faq", cancellationToken, null, ListQuery(sort, paginationwithCount, paginationpage, paginationpageSize, paginationstart, paginationlimit, fields, populate, filters, locale));
        public Task<FaqResponse> FaqPutAsync(FaqRequest body, CancellationToken cancellationToken) => SendAsync<FaqResponse>("PUT faq", cancellationToken, body);
        public Task<long> FaqDeleteAsync(CancellationToken cancellationToken) => SendAsync<long>("DELETE faq", cancellationToken);

        /// <summary>
        /// Sent as multipart form data rather than JSON. Form skips the arguments that are null, so
        /// with only files given, just the file parts go out, each one a separate part named
        /// "files".
        /// </summary>
        public Task<ICollection<UploadFile>> UploadAsync(string path, string refId, string @ref, string @field, IEnumerable<FileParameter> files, CancellationToken cancellationToken) => SendAsync<ICollection<UploadFile>>("POST upload", cancellationToken, Form(("path", path), ("refId", refId), ("ref", @ref), ("field", @field), ("files", files)));
        /// <summary>
        /// Uses the same route as UploadAsync and differs only by the id query value and the parts
        /// it carries: one file, plus fileInfo as a JSON text part.
        /// </summary>
        public Task<ICollection<UploadFile>> IndexAsync(string id, FileInfo fileInfo, FileParameter files, CancellationToken cancellationToken) => SendAsync<ICollection<UploadFile>>("POST upload", cancellationToken, Form(("fileInfo", fileInfo), ("files", files)), ("id", id));
        public Task<ICollection<UploadFile>> FilesGetAsync(CancellationToken cancellationToken) => SendAsync<ICollection<UploadFile>>("GET upload/files", cancellationToken);
        public Task<UploadFile> FilesGetAsync(string id, CancellationToken cancellationToken) => SendAsync<UploadFile>("GET upload/files/" + Format(id), cancellationToken);
        public Task<UploadFile> FilesDeleteAsync(string id, CancellationToken cancellationToken) => SendAsync<UploadFile>("DELETE upload/files/" + Format(id), cancellationToken);

        public Task<Response3> PermissionsAsync(CancellationToken cancellationToken) => SendAsync<Response3>("GET users-permissions/permissions", cancellationToken);
        public Task<Response4> RolesGetAsync(CancellationToken cancellationToken) => SendAsync<Response4>("GET users-permissions/roles", cancellationToken);
        public Task<Response5> RolesPostAsync(object body, CancellationToken cancellationToken) => SendAsync<Response5>("POST users-permissions/roles", cancellationToken, body);
        public Task<Response6> RolesGetAsync(string id, CancellationToken cancellationToken) => SendAsync<Response6>("GET users-permissions/roles/" + Format(id), cancellationToken);
        public Task<Response7> RolesPutAsync(string role, object body, CancellationToken cancellationToken) => SendAsync<Response7>("PUT users-permissions/roles/" + Format(role), cancellationToken, body);
        public Task<Response8> RolesDeleteAsync(string role, CancellationToken cancellationToken) => SendAsync<Response8>("DELETE users-permissions/roles/" + Format(role), cancellationToken);
        public Task<ICollection<UsersPermissionsUser>> UsersGetAsync(CancellationToken cancellationToken) => SendAsync<ICollection<UsersPermissionsUser>>("GET users", cancellationToken);
        public Task<Response9> UsersPostAsync(Body7 body, CancellationToken cancellationToken) => SendAsync<Response9>("POST users", cancellationToken, body);
        public Task<UsersPermissionsUser> UsersGetAsync(string id, CancellationToken cancellationToken) => SendAsync<UsersPermissionsUser>("GET users/" + Format(id), cancellationToken);
        public Task<Response10> UsersPutAsync(string id, Body8 body, CancellationToken cancellationToken) => SendAsync<Response10>("PUT users/" + Format(id), cancellationToken, body);
        public Task<UsersPermissionsUser> UsersDeleteAsync(string id, CancellationToken cancellationToken) => SendAsync<UsersPermissionsUser>("DELETE users/" + Format(id), cancellationToken);
        public Task<UsersPermissionsUser> MeAsync(CancellationToken cancellationToken) => SendAsync<UsersPermissionsUser>("GET users/me", cancellationToken);
        public Task<double> CountAsync(CancellationToken cancellationToken) => SendAsync<double>("GET users/count", cancellationToken);

        public Task<Error> ConnectAsync(string provider, CancellationToken cancellationToken) => SendAsync<Error>("GET connect/" + Format(provider), cancellationToken);
        public Task<UsersPermissionsUserRegistration> LocalAsync(Body body, CancellationToken cancellationToken) => SendAsync<UsersPermissionsUserRegistration>("POST auth/local", cancellationToken, body);
        public Task<UsersPermissionsUserRegistration> RegisterAsync(Body2 body, CancellationToken cancellationToken) => SendAsync<UsersPermissionsUserRegistration>("POST auth/local/register", cancellationToken, body);
        public Task<UsersPermissionsUserRegistration> CallbackAsync(string provider, CancellationToken cancellationToken) => SendAsync<UsersPermissionsUserRegistration>("GET auth/" + Format(provider) + "/callback", cancellationToken);
        public Task<Response> ForgotPasswordAsync(Body3 body, CancellationToken cancellationToken) => SendAsync<Response>("POST auth/forgot-password", cancellationToken, body);
        public Task<UsersPermissionsUserRegistration> ResetPasswordAsync(Body4 body, CancellationToken cancellationToken) => SendAsync<UsersPermissionsUserRegistration>("POST auth/reset-password", cancellationToken, body);
        public Task<UsersPermissionsUserRegistration> ChangePasswordAsync(Body5 body, CancellationToken cancellationToken) => SendAsync<UsersPermissionsUserRegistration>("POST auth/change-password", cancellationToken, body);
        /// <summary>
        /// The confirmation travels in the query string, so it is percent-escaped by Format; a null
        /// confirmation sends no query at all.
        /// </summary>
        public Task<Error> EmailConfirmationAsync(string confirmation, CancellationToken cancellationToken) => SendAsync<Error>("GET auth/email-confirmation", cancellationToken, null, ("confirmation", confirmation));
        public Task<Response2> SendEmailConfirmationAsync(Body6 body, CancellationToken cancellationToken) => SendAsync<Response2>("POST auth/send-email-confirmation", cancellationToken, body);

        /// <summary>Sends "METHOD path" below the base address with the query values that are not null and the body.</summary>
        private async Task<T> SendAsync<T>(string route, CancellationToken cancellationToken, object body = null, params (string Name, object Value)[] query)
        {
            // The message comes from the base class, and this method then sets Method, RequestUri
            // and Content itself. Disposing the message at the end also disposes its content,
            // which closes the streams of any uploaded FileParameter.
            using var request = await CreateHttpRequestMessageAsync(cancellationToken).ConfigureAwait(false);
            // Entries whose value is null are dropped before formatting. Names and values are both
            // escaped, so pagination[page]=2 is sent as pagination%5Bpage%5D=2.
            var pairs = query.Where(q => q.Value != null).Select(q => Uri.EscapeDataString(q.Name) + "=" + Format(q.Value)).ToList();
            // Splits on the first space only: "GET banners/3" gives the method GET and the path
            // banners/3. Each route string here contains a space, which parts[1] relies on.
            var parts = route.Split(' ', 2);
            request.Method = new HttpMethod(parts[0]);
            request.RequestUri = new Uri(httpClient.BaseAddress.ToString().TrimEnd('/') + "/" + parts[1] + (pairs.Count > 0 ? "?" + string.Join("&", pairs) : ""));
            // Ready HttpContent, such as Form's multipart, is sent unchanged; a null body sends no
            // content; anything else becomes UTF-8 JSON with the shared settings.
            request.Content = body as HttpContent ?? (body == null ? null : new StringContent(JsonConvert.SerializeObject(body, Settings), Encoding.UTF8, "application/json"));
            using var response = await httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            // The body is read before the status check so that a failure can carry the server's
            // response text in the exception.
            var text = await response.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
            if (!response.IsSuccessStatusCode)
            {
                // Any status outside 200–299 throws, and callers read the numeric StatusCode from
                // the exception, for example 404 for a missing banner.
                throw new EldeLioContentApiException("The HTTP status code of the response was not expected (" + (int)response.StatusCode + ").", (int)response.StatusCode, text);
            }
            return JsonConvert.DeserializeObject<T>(text, Settings);
        }

        /// <summary>
        /// Booleans become lowercase true or false, since Convert.ToString would give True. Other
        /// values use the invariant culture, so the double id 2 becomes "2" and 1.5 stays "1.5" on
        /// any machine, and the result is escaped for use as a path segment or query value.
        /// </summary>
        private static string Format(object value)
            => Uri.EscapeDataString(value is bool b ? (b ? "true" : "false") : Convert.ToString(value, CultureInfo.InvariantCulture));

        /// <summary>
        /// Lists the ten list arguments in a fixed order under their wire names; null ones are kept
        /// here and removed later in SendAsync.
        /// </summary>
        private static (string, object)[] ListQuery(string sort, bool? withCount, int? page, int? pageSize, int? start, int? limit, string fields, string populate, object filters, string locale)
            => new (string, object)[] { ("sort", sort), ("pagination[withCount]", withCount), ("pagination[page]", page), ("pagination[pageSize]", pageSize), ("pagination[start]", start), ("pagination[limit]", limit), ("fields", fields), ("populate", populate), ("filters", filters), ("locale", locale) };

        /// <summary>A multipart form of the parts that are not null: files, text, the rest as JSON.</summary>
        private static MultipartFormDataContent Form(params (string Name, object Value)[] parts)
        {
            var content = new MultipartFormDataContent();
            foreach (var (name, value) in parts)
            {
                // A value that is an IEnumerable<object>, such as a list of files, gives one part
                // per element, all under the same name. A string is an IEnumerable<char>, which
                // does not convert, so it stays a single item.
                foreach (var item in value as IEnumerable<object> ?? new[] { value })
                {
                    if (item is FileParameter file)
                    {
                        // A null ContentType leaves the part without a Content-Type header, and a
                        // null FileName falls back to the field name.
                        var part = new StreamContent(file.Data);
                        part.Headers.ContentType = file.ContentType == null ? null : MediaTypeHeaderValue.Parse(file.ContentType);
                        content.Add(part, name, file.FileName ?? name);
                    }
                    else if (item != null)
                    {
                        // Strings are sent as they are, and anything else as JSON with the shared
                        // settings, so a FileInfo with Name "c.txt" gives a "name" entry; null
                        // items add no part.
                        content.Add(new StringContent(item as string ?? JsonConvert.SerializeObject(item, Settings)), name);
                    }
                }
            }
            return content;
        }
    }
}
