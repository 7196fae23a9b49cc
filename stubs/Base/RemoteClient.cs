// Stand-in for the maker's base library (not served): the remote client that implements any I<Name>Client
// by posting each call as JSON to the running back end, POST {base}/api/{kebab(Name)}/{kebab(method less "Async")}.
using System.Reflection;
using System.Text;
using Furion.DynamicApiController;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using RenneVik.Request;
using RenneVik.Response;

namespace RenneVik.Requests
{
    public class RemoteClient : DispatchProxy
    {
        private HttpClient _http = null!;
        private string _route = null!;

        /// <summary>
        /// A client of type clientType that calls the back end through http.
        /// </summary>
        public static object Create(Type clientType, HttpClient http)
        {
            var client = (RemoteClient)DispatchProxy.Create(clientType, typeof(RemoteClient));
            client._http = http;
            client._route = "api/" + DynamicApiExtensions.Kebab(clientType.Name[1..].TrimSuffix("Client"));
            return client;
        }

        public static TClient Create<TClient>(HttpClient http) => (TClient)Create(typeof(TClient), http);

        protected override object? Invoke(MethodInfo? method, object?[]? args)
        {
            var request = args?.FirstOrDefault(a => a is not CancellationToken);
            var token = args?.OfType<CancellationToken>().FirstOrDefault() ?? default;
            var url = _route + "/" + DynamicApiExtensions.Kebab(method!.Name.TrimSuffix("Async"));
            var result = method.ReturnType.GetGenericArguments().Single();
            return typeof(RemoteClient).GetMethod(nameof(PostAsync), BindingFlags.NonPublic | BindingFlags.Instance)!
                .MakeGenericMethod(result).Invoke(this, [url, request, token]);
        }

        private async Task<T> PostAsync<T>(string url, object? request, CancellationToken cancellationToken)
        {
            using var content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
            using var response = await _http.PostAsync(url, content, cancellationToken);
            var text = await response.Content.ReadAsStringAsync(cancellationToken);
            if (!response.IsSuccessStatusCode) throw new HttpRequestException($"{(int)response.StatusCode} {url}: {text}");
            var type = typeof(T).IsGenericType && typeof(T).GetGenericTypeDefinition() == typeof(IPagedList<>)
                ? typeof(PagedList<>).MakeGenericType(typeof(T).GetGenericArguments()) : typeof(T);
            return (T)JsonConvert.DeserializeObject(text, type)!;
        }
    }

    public static class RemoteClientExtensions
    {
        /// <summary>
        /// Registers every I…Client interface of the assembly as a remote client of the back end at baseAddress.
        /// </summary>
        public static IServiceCollection AddRemoteClients(this IServiceCollection services, string baseAddress, Assembly assembly)
        {
            services.AddHttpClient(nameof(RemoteClient), http => http.BaseAddress = new Uri(baseAddress.TrimEnd('/') + "/"));
            foreach (var type in assembly.GetExportedTypes().Where(t => t.IsInterface && t.Name.EndsWith("Client")))
                services.AddTransient(type, sp => RemoteClient.Create(type, sp.GetRequiredService<IHttpClientFactory>().CreateClient(nameof(RemoteClient))));
            return services;
        }
    }
}
