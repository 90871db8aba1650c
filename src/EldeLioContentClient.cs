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

    public class Entry
    {
        public long Id { get; set; }
        public System.Collections.Generic.IDictionary<string, object> Attributes { get; set; }
    }

    public class Pagination
    {
        public int? Page { get; set; }
        public int? PageSize { get; set; }
        public int? PageCount { get; set; }
        public int Total { get; set; }
    }

    public class ListMeta
    {
        public Pagination Pagination { get; set; }
    }

    public class BannerListResponse
    {
        public System.Collections.Generic.ICollection<Entry> Data { get; set; }
        public ListMeta Meta { get; set; }
    }

    public class BannerResponse
    {
        public Entry Data { get; set; }
        public object Meta { get; set; }
    }

    public class FaqResponse : BannerResponse { }

    public class BannerRequest
    {
        public System.Collections.Generic.IDictionary<string, object> Data { get; set; }
    }

    public class FaqRequest : BannerRequest { }

    public class BannerLocalizationRequest
    {
        public string Locale { get; set; }
        [Newtonsoft.Json.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties { get; set; }
    }

    public class BannerLocalizationResponse : BannerLocalizationRequest
    {
        public long Id { get; set; }
    }

    public class FileParameter(System.IO.Stream data, string fileName = null, string contentType = null)
    {
        public System.IO.Stream Data { get; } = data;
        public string FileName { get; } = fileName;
        public string ContentType { get; } = contentType;
    }

    public class FileInfo
    {
        public string Name { get; set; }
        public string AlternativeText { get; set; }
        public string Caption { get; set; }
    }

    public class UploadFile : FileInfo
    {
        public long Id { get; set; }
        public string Hash { get; set; }
        public string Ext { get; set; }
        public string Mime { get; set; }
        public double Size { get; set; }
    }

    public class UsersPermissionsUser
    {
        public long Id { get; set; }
        public string Username { get; set; }
        public string Email { get; set; }
        public string Provider { get; set; }
        public bool Confirmed { get; set; }
        public bool Blocked { get; set; }
    }

    public class Response9 : UsersPermissionsUser { }
    public class Response10 : UsersPermissionsUser { }

    public class Role
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Type { get; set; }
    }

    public class Response3
    {
        public System.Collections.Generic.IDictionary<string, object> Permissions { get; set; }
    }

    public class Response4
    {
        public System.Collections.Generic.ICollection<Role> Roles { get; set; }
    }

    public class Response6
    {
        public Role Role { get; set; }
    }

    public class Response
    {
        public bool Ok { get; set; }
    }

    public class Response5 : Response { }
    public class Response7 : Response { }
    public class Response8 : Response { }

    public class Response2
    {
        public string Email { get; set; }
        public bool Sent { get; set; }
    }

    public class Body
    {
        public string Identifier { get; set; }
        public string Password { get; set; }
    }

    public class Body2
    {
        public string Username { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
    }

    public class Body7 : Body2 { }
    public class Body8 : Body2 { }

    public class Body3
    {
        public string Email { get; set; }
    }

    public class Body6 : Body3 { }

    public class Body4
    {
        public string Code { get; set; }
        public string Password { get; set; }
        public string PasswordConfirmation { get; set; }
    }

    public class Body5
    {
        public string CurrentPassword { get; set; }
        public string Password { get; set; }
        public string PasswordConfirmation { get; set; }
    }

    public class UsersPermissionsUserRegistration
    {
        public string Jwt { get; set; }
        public UsersPermissionsUser User { get; set; }
    }

    public class Error
    {
        public object Data { get; set; }
        [Newtonsoft.Json.JsonProperty("error")]
        public ErrorDetail Detail { get; set; }
    }

    public class ErrorDetail
    {
        public int Status { get; set; }
        public string Name { get; set; }
        public string Message { get; set; }
    }

    public class EldeLioContentApiException : System.Exception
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
