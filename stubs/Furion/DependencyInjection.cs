// Stand-in for Furion (not served): dependency injection markers and their registration.
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;

namespace Furion.DependencyInjection
{
    /// <summary>
    /// Registered with a transient lifetime under its interfaces.
    /// </summary>
    public interface ITransient { }

    /// <summary>
    /// Registered as a singleton under its interfaces.
    /// </summary>
    public interface ISingleton { }

    public static class InjectionExtensions
    {
        /// <summary>
        /// Registers every class of the assembly that implements ITransient or ISingleton under each of its
        /// interfaces that declares members (markers such as ITransient, IService, ICapSubscribe are not services).
        /// </summary>
        public static IServiceCollection AddInjectables(this IServiceCollection services, Assembly assembly)
        {
            foreach (var type in assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract && !t.IsGenericTypeDefinition))
            {
                var lifetime = typeof(ISingleton).IsAssignableFrom(type) ? ServiceLifetime.Singleton
                    : typeof(ITransient).IsAssignableFrom(type) ? ServiceLifetime.Transient : (ServiceLifetime?)null;
                if (lifetime is null) continue;
                foreach (var i in type.GetInterfaces().Where(i => i.GetMembers().Length > 0))
                    services.Add(new ServiceDescriptor(i, type, lifetime.Value));
            }
            return services;
        }
    }
}
