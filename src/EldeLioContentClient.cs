namespace EldeLio.Content.Client
{
    using System = global::System;
    
    
    [System.CodeDom.Compiler.GeneratedCode("NSwag", "13.19.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public interface IBannerClient : ICyviNiaContentApiClient
    {
        /// <summary>
        /// Get a list of Banner documents
        /// </summary>
        /// <param name="paginationpage">Page number (1-based)</param>
        /// <param name="paginationpageSize">Page size (default: 25)</param>
        /// <param name="paginationstart">Pagination start index (use in place of pagination[page])</param>
        /// <param name="paginationlimit">Number of entries to return (use in place of pagination[pageSize])</param>
        /// <returns>Ok</returns>
        /// <exception cref="EldeLioContentApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<BannerListResponse> BannersGetAsync(string sort = null, bool? paginationwithCount = null, int? paginationpage = null, int? paginationpageSize = null, int? paginationstart = null, int? paginationlimit = null, string fields = null, string populate = null, object filters = null, string locale = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// Create a Banner documents
        /// </summary>
        /// <returns>Created</returns>
        /// <exception cref="EldeLioContentApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<BannerResponse> BannersPostAsync(BannerRequest body, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// Retreives a Banner document
        /// </summary>
        /// <returns>Ok</returns>
        /// <exception cref="EldeLioContentApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<BannerResponse> BannersGetAsync(double id, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// Update a Banner documents
        /// </summary>
        /// <returns>Ok</returns>
        /// <exception cref="EldeLioContentApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<BannerResponse> BannersPutAsync(double id, BannerRequest body, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// Delete a Banner documents
        /// </summary>
        /// <returns>Ok</returns>
        /// <exception cref="EldeLioContentApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<long> BannersDeleteAsync(double id, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// Create a Banner documents
        /// </summary>
        /// <returns>Created</returns>
        /// <exception cref="EldeLioContentApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<BannerLocalizationResponse> LocalizationsAsync(double id, BannerLocalizationRequest body, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
    }

    [System.CodeDom.Compiler.GeneratedCode("NSwag", "13.19.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public interface IFaqClient : ICyviNiaContentApiClient
    {
        /// <summary>
        /// Get Faq single type document
        /// </summary>
        /// <param name="paginationpage">Page number (1-based)</param>
        /// <param name="paginationpageSize">Page size (default: 25)</param>
        /// <param name="paginationstart">Pagination start index (use in place of pagination[page])</param>
        /// <param name="paginationlimit">Number of entries to return (use in place of pagination[pageSize])</param>
        /// <returns>Ok</returns>
        /// <exception cref="EldeLioContentApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<FaqResponse> FaqGetAsync(string sort = null, bool? paginationwithCount = null, int? paginationpage = null, int? paginationpageSize = null, int? paginationstart = null, int? paginationlimit = null, string fields = null, string populate = null, object filters = null, string locale = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// Update Faq documents
        /// </summary>
        /// <returns>Ok</returns>
        /// <exception cref="EldeLioContentApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<FaqResponse> FaqPutAsync(FaqRequest body, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// Delete Faq documents
        /// </summary>
        /// <returns>Ok</returns>
        /// <exception cref="EldeLioContentApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<long> FaqDeleteAsync(System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
    }

    [System.CodeDom.Compiler.GeneratedCode("NSwag", "13.19.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public interface IUpload__FileClient : ICyviNiaContentApiClient
    {
        /// <summary>
        /// Upload files
        /// </summary>
        /// <returns>Files uploaded</returns>
        /// <exception cref="EldeLioContentApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<UploadFile>> UploadAsync(string path = null, string refId = null, string @ref = null, string @field = null, System.Collections.Generic.IEnumerable<FileParameter> files = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// Upload files
        /// </summary>
        /// <returns>Files uploaded</returns>
        /// <exception cref="EldeLioContentApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<UploadFile>> IndexAsync(string id, FileInfo fileInfo = null, FileParameter files = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// This endpoint return an array of all uploaded files
        /// </summary>
        /// <returns>Ok</returns>
        /// <exception cref="EldeLioContentApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<UploadFile>> FilesGetAsync(System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// This endpoint returns a specific file based on the provided ID
        /// </summary>
        /// <returns>Ok</returns>
        /// <exception cref="EldeLioContentApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<UploadFile> FilesGetAsync(string id, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// This endpoint deletes a specific file based on the provided ID
        /// </summary>
        /// <returns>Ok</returns>
        /// <exception cref="EldeLioContentApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<UploadFile> FilesDeleteAsync(string id, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
    }

    [System.CodeDom.Compiler.GeneratedCode("NSwag", "13.19.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public interface IUsersPermissions_Users_and_RolesClient : ICyviNiaContentApiClient
    {
        /// <summary>
        /// Returns all valid permissions for the current logged in user.
        /// </summary>
        /// <returns>Ok</returns>
        /// <exception cref="EldeLioContentApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Response3> PermissionsAsync(System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// Retrieve all roles
        /// </summary>
        /// <returns>Ok</returns>
        /// <exception cref="EldeLioContentApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Response4> RolesGetAsync(System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// Create a new role
        /// </summary>
        /// <returns>Ok</returns>
        /// <exception cref="EldeLioContentApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Response5> RolesPostAsync(object body = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// Retrieve a role
        /// </summary>
        /// <returns>Ok</returns>
        /// <exception cref="EldeLioContentApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Response6> RolesGetAsync(string id, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// Update a role
        /// </summary>
        /// <returns>Ok</returns>
        /// <exception cref="EldeLioContentApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Response7> RolesPutAsync(string role, object body = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// Delete a role
        /// </summary>
        /// <returns>Ok</returns>
        /// <exception cref="EldeLioContentApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Response8> RolesDeleteAsync(string role, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// Retrieve all users
        /// </summary>
        /// <returns>Ok</returns>
        /// <exception cref="EldeLioContentApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<UsersPermissionsUser>> UsersGetAsync(System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// Create a new user
        /// </summary>
        /// <returns>Ok</returns>
        /// <exception cref="EldeLioContentApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Response9> UsersPostAsync(Body7 body, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// Retrieve a user
        /// </summary>
        /// <returns>Ok</returns>
        /// <exception cref="EldeLioContentApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<UsersPermissionsUser> UsersGetAsync(string id, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// Update a user
        /// </summary>
        /// <returns>Ok</returns>
        /// <exception cref="EldeLioContentApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Response10> UsersPutAsync(string id, Body8 body, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// Delete a user
        /// </summary>
        /// <returns>Ok</returns>
        /// <exception cref="EldeLioContentApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<UsersPermissionsUser> UsersDeleteAsync(string id, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// Retrieve authenticated user's profile (role and permissions populated)
        /// </summary>
        /// <returns>Returns a user object</returns>
        /// <exception cref="EldeLioContentApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<UsersPermissionsUser> MeAsync(System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// Retrieve all users counting
        /// </summary>
        /// <returns>Ok</returns>
        /// <exception cref="EldeLioContentApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<double> CountAsync(System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
    }

    [System.CodeDom.Compiler.GeneratedCode("NSwag", "13.19.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public interface IUsersPermissions__AuthClient : ICyviNiaContentApiClient
    {
        /// <summary>
        /// This endpoint is combined of POST /connect/{provider} for login actions and GET /connect/{provider}/callback for OAuth redirect
        /// </summary>
        /// <returns>Moved Permanently</returns>
        /// <exception cref="EldeLioContentApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Error> ConnectAsync(string provider, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// Local provider
        /// </summary>
        /// <returns>Ok</returns>
        /// <exception cref="EldeLioContentApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<UsersPermissionsUserRegistration> LocalAsync(Body body, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// Register
        /// </summary>
        /// <returns>Ok</returns>
        /// <exception cref="EldeLioContentApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<UsersPermissionsUserRegistration> RegisterAsync(Body2 body, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// This endpoint is combined of POST /connect/{provider} for login actions and GET /connect/{provider}/callback for OAuth redirect
        /// </summary>
        /// <returns>Moved Permanently</returns>
        /// <exception cref="EldeLioContentApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<UsersPermissionsUserRegistration> CallbackAsync(string provider, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// Send rest password email
        /// </summary>
        /// <returns>Ok</returns>
        /// <exception cref="EldeLioContentApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Response> ForgotPasswordAsync(Body3 body, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// Reset password
        /// </summary>
        /// <returns>Ok</returns>
        /// <exception cref="EldeLioContentApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<UsersPermissionsUserRegistration> ResetPasswordAsync(Body4 body, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// Change password
        /// </summary>
        /// <returns>Ok</returns>
        /// <exception cref="EldeLioContentApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<UsersPermissionsUserRegistration> ChangePasswordAsync(Body5 body, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// Confirm an email users email address
        /// </summary>
        /// <returns>Moved Permanently</returns>
        /// <exception cref="EldeLioContentApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Error> EmailConfirmationAsync(string confirmation = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

        /// <summary>
        /// Send confirmation email
        /// </summary>
        /// <returns>Ok</returns>
        /// <exception cref="EldeLioContentApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Response2> SendEmailConfirmationAsync(Body6 body, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
    }

    public partial class BannerClient(Microsoft.Extensions.Options.IOptions<CyviNiaContentApiClientConfig> config, System.Net.Http.HttpClient httpClient) : CyviNiaContentApiClientBase(config, httpClient), IBannerClient
    {
        public System.Threading.Tasks.Task<BannerListResponse> BannersGetAsync(string sort, bool? paginationwithCount, int? paginationpage, int? paginationpageSize, int? paginationstart, int? paginationlimit, string fields, string populate, object filters, string locale, System.Threading.CancellationToken cancellationToken) => SendAsync<BannerListResponse>("GET banners", cancellationToken, null, ListQuery(sort, paginationwithCount, paginationpage, paginationpageSize, paginationstart, paginationlimit, fields, populate, filters, locale));
        public System.Threading.Tasks.Task<BannerResponse> BannersPostAsync(BannerRequest body, System.Threading.CancellationToken cancellationToken) => SendAsync<BannerResponse>("POST banners", cancellationToken, body);
        public System.Threading.Tasks.Task<BannerResponse> BannersGetAsync(double id, System.Threading.CancellationToken cancellationToken) => SendAsync<BannerResponse>("GET banners/" + Format(id), cancellationToken);
        public System.Threading.Tasks.Task<BannerResponse> BannersPutAsync(double id, BannerRequest body, System.Threading.CancellationToken cancellationToken) => SendAsync<BannerResponse>("PUT banners/" + Format(id), cancellationToken, body);
        public System.Threading.Tasks.Task<long> BannersDeleteAsync(double id, System.Threading.CancellationToken cancellationToken) => SendAsync<long>("DELETE banners/" + Format(id), cancellationToken);
        public System.Threading.Tasks.Task<BannerLocalizationResponse> LocalizationsAsync(double id, BannerLocalizationRequest body, System.Threading.CancellationToken cancellationToken) => SendAsync<BannerLocalizationResponse>("POST banners/" + Format(id) + "/localizations", cancellationToken, body);
    }

    public partial class FaqClient(Microsoft.Extensions.Options.IOptions<CyviNiaContentApiClientConfig> config, System.Net.Http.HttpClient httpClient) : CyviNiaContentApiClientBase(config, httpClient), IFaqClient
    {
        public System.Threading.Tasks.Task<FaqResponse> FaqGetAsync(string sort, bool? paginationwithCount, int? paginationpage, int? paginationpageSize, int? paginationstart, int? paginationlimit, string fields, string populate, object filters, string locale, System.Threading.CancellationToken cancellationToken) => SendAsync<FaqResponse>("GET faq", cancellationToken, null, ListQuery(sort, paginationwithCount, paginationpage, paginationpageSize, paginationstart, paginationlimit, fields, populate, filters, locale));
        public System.Threading.Tasks.Task<FaqResponse> FaqPutAsync(FaqRequest body, System.Threading.CancellationToken cancellationToken) => SendAsync<FaqResponse>("PUT faq", cancellationToken, body);
        public System.Threading.Tasks.Task<long> FaqDeleteAsync(System.Threading.CancellationToken cancellationToken) => SendAsync<long>("DELETE faq", cancellationToken);
    }

    public partial class Upload__FileClient(Microsoft.Extensions.Options.IOptions<CyviNiaContentApiClientConfig> config, System.Net.Http.HttpClient httpClient) : CyviNiaContentApiClientBase(config, httpClient), IUpload__FileClient
    {
        public System.Threading.Tasks.Task<System.Collections.Generic.ICollection<UploadFile>> UploadAsync(string path, string refId, string @ref, string @field, System.Collections.Generic.IEnumerable<FileParameter> files, System.Threading.CancellationToken cancellationToken) => SendAsync<System.Collections.Generic.ICollection<UploadFile>>("POST upload", cancellationToken, Form(("path", path), ("refId", refId), ("ref", @ref), ("field", @field), ("files", files)));
        public System.Threading.Tasks.Task<System.Collections.Generic.ICollection<UploadFile>> IndexAsync(string id, FileInfo fileInfo, FileParameter files, System.Threading.CancellationToken cancellationToken) => SendAsync<System.Collections.Generic.ICollection<UploadFile>>("POST upload", cancellationToken, Form(("fileInfo", fileInfo), ("files", files)), ("id", id));
        public System.Threading.Tasks.Task<System.Collections.Generic.ICollection<UploadFile>> FilesGetAsync(System.Threading.CancellationToken cancellationToken) => SendAsync<System.Collections.Generic.ICollection<UploadFile>>("GET upload/files", cancellationToken);
        public System.Threading.Tasks.Task<UploadFile> FilesGetAsync(string id, System.Threading.CancellationToken cancellationToken) => SendAsync<UploadFile>("GET upload/files/" + Format(id), cancellationToken);
        public System.Threading.Tasks.Task<UploadFile> FilesDeleteAsync(string id, System.Threading.CancellationToken cancellationToken) => SendAsync<UploadFile>("DELETE upload/files/" + Format(id), cancellationToken);
    }

    public partial class UsersPermissions_Users_and_RolesClient(Microsoft.Extensions.Options.IOptions<CyviNiaContentApiClientConfig> config, System.Net.Http.HttpClient httpClient) : CyviNiaContentApiClientBase(config, httpClient), IUsersPermissions_Users_and_RolesClient
    {
        public System.Threading.Tasks.Task<Response3> PermissionsAsync(System.Threading.CancellationToken cancellationToken) => SendAsync<Response3>("GET users-permissions/permissions", cancellationToken);
        public System.Threading.Tasks.Task<Response4> RolesGetAsync(System.Threading.CancellationToken cancellationToken) => SendAsync<Response4>("GET users-permissions/roles", cancellationToken);
        public System.Threading.Tasks.Task<Response5> RolesPostAsync(object body, System.Threading.CancellationToken cancellationToken) => SendAsync<Response5>("POST users-permissions/roles", cancellationToken, body);
        public System.Threading.Tasks.Task<Response6> RolesGetAsync(string id, System.Threading.CancellationToken cancellationToken) => SendAsync<Response6>("GET users-permissions/roles/" + Format(id), cancellationToken);
        public System.Threading.Tasks.Task<Response7> RolesPutAsync(string role, object body, System.Threading.CancellationToken cancellationToken) => SendAsync<Response7>("PUT users-permissions/roles/" + Format(role), cancellationToken, body);
        public System.Threading.Tasks.Task<Response8> RolesDeleteAsync(string role, System.Threading.CancellationToken cancellationToken) => SendAsync<Response8>("DELETE users-permissions/roles/" + Format(role), cancellationToken);
        public System.Threading.Tasks.Task<System.Collections.Generic.ICollection<UsersPermissionsUser>> UsersGetAsync(System.Threading.CancellationToken cancellationToken) => SendAsync<System.Collections.Generic.ICollection<UsersPermissionsUser>>("GET users", cancellationToken);
        public System.Threading.Tasks.Task<Response9> UsersPostAsync(Body7 body, System.Threading.CancellationToken cancellationToken) => SendAsync<Response9>("POST users", cancellationToken, body);
        public System.Threading.Tasks.Task<UsersPermissionsUser> UsersGetAsync(string id, System.Threading.CancellationToken cancellationToken) => SendAsync<UsersPermissionsUser>("GET users/" + Format(id), cancellationToken);
        public System.Threading.Tasks.Task<Response10> UsersPutAsync(string id, Body8 body, System.Threading.CancellationToken cancellationToken) => SendAsync<Response10>("PUT users/" + Format(id), cancellationToken, body);
        public System.Threading.Tasks.Task<UsersPermissionsUser> UsersDeleteAsync(string id, System.Threading.CancellationToken cancellationToken) => SendAsync<UsersPermissionsUser>("DELETE users/" + Format(id), cancellationToken);
        public System.Threading.Tasks.Task<UsersPermissionsUser> MeAsync(System.Threading.CancellationToken cancellationToken) => SendAsync<UsersPermissionsUser>("GET users/me", cancellationToken);
        public System.Threading.Tasks.Task<double> CountAsync(System.Threading.CancellationToken cancellationToken) => SendAsync<double>("GET users/count", cancellationToken);
    }

    public partial class Entry
    {
        public long Id { get; set; }
        public System.Collections.Generic.IDictionary<string, object> Attributes { get; set; }
    }

    public partial class Pagination
    {
        public int? Page { get; set; }
        public int? PageSize { get; set; }
        public int? PageCount { get; set; }
        public int? Start { get; set; }
        public int? Limit { get; set; }
        public int Total { get; set; }
    }

    public partial class ListMeta
    {
        public Pagination Pagination { get; set; }
    }

    public partial class BannerListResponse
    {
        public System.Collections.Generic.ICollection<Entry> Data { get; set; }
        public ListMeta Meta { get; set; }
    }

    public partial class BannerResponse
    {
        public Entry Data { get; set; }
        public object Meta { get; set; }
    }

    public partial class FaqResponse : BannerResponse { }

    public partial class BannerRequest
    {
        public System.Collections.Generic.IDictionary<string, object> Data { get; set; }
    }

    public partial class FaqRequest : BannerRequest { }

    public partial class BannerLocalizationRequest
    {
        public string Locale { get; set; }
        [Newtonsoft.Json.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties { get; set; }
    }

    public partial class BannerLocalizationResponse : BannerLocalizationRequest
    {
        public long Id { get; set; }
    }

    public partial class FileParameter
    {
        public FileParameter(System.IO.Stream data, string fileName = null, string contentType = null)
        {
            Data = data;
            FileName = fileName;
            ContentType = contentType;
        }

        public System.IO.Stream Data { get; private set; }
        public string FileName { get; private set; }
        public string ContentType { get; private set; }
    }

    public partial class FileInfo
    {
        public string Name { get; set; }
        public string AlternativeText { get; set; }
        public string Caption { get; set; }
    }

    public partial class UploadFile : FileInfo
    {
        public long Id { get; set; }
        public string Hash { get; set; }
        public string Ext { get; set; }
        public string Mime { get; set; }
        public double Size { get; set; }
        public string Url { get; set; }
    }

    public partial class UsersPermissionsUser
    {
        public long Id { get; set; }
        public string Username { get; set; }
        public string Email { get; set; }
        public string Provider { get; set; }
        public bool Confirmed { get; set; }
        public bool Blocked { get; set; }
    }

    public partial class Response9 : UsersPermissionsUser { }
    public partial class Response10 : UsersPermissionsUser { }

    public partial class Role
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Type { get; set; }
        public long Nb_users { get; set; }
    }

    public partial class Response3
    {
        public System.Collections.Generic.IDictionary<string, object> Permissions { get; set; }
    }

    public partial class Response4
    {
        public System.Collections.Generic.ICollection<Role> Roles { get; set; }
    }

    public partial class Response6
    {
        public Role Role { get; set; }
    }

    public partial class Response
    {
        public bool Ok { get; set; }
    }

    public partial class Response5 : Response { }
    public partial class Response7 : Response { }
    public partial class Response8 : Response { }

    public partial class Response2
    {
        public string Email { get; set; }
        public bool Sent { get; set; }
    }

    public partial class Body
    {
        public string Identifier { get; set; }
        public string Password { get; set; }
    }

    public partial class Body2
    {
        public string Username { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
    }

    public partial class Body7 : Body2 { }
    public partial class Body8 : Body2 { }

    public partial class Body3
    {
        public string Email { get; set; }
    }

    public partial class Body6 : Body3 { }

    public partial class Body4
    {
        public string Code { get; set; }
        public string Password { get; set; }
        public string PasswordConfirmation { get; set; }
    }

    public partial class Body5
    {
        public string CurrentPassword { get; set; }
        public string Password { get; set; }
        public string PasswordConfirmation { get; set; }
    }

    public partial class UsersPermissionsUserRegistration
    {
        public string Jwt { get; set; }
        public UsersPermissionsUser User { get; set; }
    }

    public partial class Error
    {
        public object Data { get; set; }
        [Newtonsoft.Json.JsonProperty("error")]
        public ErrorDetail Detail { get; set; }
    }

    public partial class ErrorDetail
    {
        public int Status { get; set; }
        public string Name { get; set; }
        public string Message { get; set; }
    }

    public partial class EldeLioContentApiException : System.Exception
    {
        public int StatusCode { get; private set; }
        public string Response { get; private set; }
        public EldeLioContentApiException(string message, int statusCode, string response)
            : base(message)
        {
            StatusCode = statusCode;
            Response = response;
        }
    }
}
