// Stand-in for the platform's sign-in service: the current user comes from the request's headers
// X-User-Id, X-User-Name (URL-encoded UTF-8), X-Project-Id, X-Owner-Id and X-Permissions (comma-separated codes);
// without them the user is anonymous, id 0.
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;

namespace RenneVik
{
    /// <summary>
    /// The signed-in user of the current request.
    /// </summary>
    public interface ICurrentUser
    {
        long Id { get; }
        string Name { get; }
        long ProjectId { get; }
        long OwnerId { get; }
        IReadOnlyCollection<string> Permissions { get; }

        /// <summary>
        /// Whether the user holds the permission code.
        /// </summary>
        bool HasPermission(string code) => Permissions.Contains(code);
    }

    internal class HeaderCurrentUser(IHttpContextAccessor accessor) : ICurrentUser
    {
        private string? Header(string name) => accessor.HttpContext?.Request.Headers[name].FirstOrDefault();

        private long Number(string name) => long.TryParse(Header(name), out var value) ? value : 0;

        public long Id => Number("X-User-Id");
        public string Name => Uri.UnescapeDataString(Header("X-User-Name") ?? string.Empty);
        public long ProjectId => Number("X-Project-Id");
        public long OwnerId => Number("X-Owner-Id");
        public IReadOnlyCollection<string> Permissions
            => (Header("X-Permissions") ?? string.Empty).Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
    }

    public static class SignInExtensions
    {
        /// <summary>
        /// Registers ICurrentUser, read from the request headers.
        /// </summary>
        public static IServiceCollection AddHeaderSignIn(this IServiceCollection services)
            => services.AddHttpContextAccessor().AddScoped<ICurrentUser, HeaderCurrentUser>();
    }
}
