// Stand-in for Furion (not served): the dynamic web API that exposes service classes as controllers.
using System.ComponentModel;
using System.Reflection;
using System.Text.RegularExpressions;
using Furion.DynamicApiController;
using Microsoft.AspNetCore.Mvc.ActionConstraints;
using Microsoft.AspNetCore.Mvc.ApplicationModels;
using Microsoft.AspNetCore.Mvc.Controllers;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.Extensions.DependencyInjection;
using RenneVik.Service;

namespace Microsoft.AspNetCore.Mvc
{
    /// <summary>
    /// API settings of an action: Name replaces its route name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method)]
    public class ApiDescriptionSettingsAttribute : Attribute
    {
        public string? Name { get; set; }
    }
}

namespace Furion.DynamicApiController
{
    using Microsoft.AspNetCore.Mvc;

    public static class DynamicApiExtensions
    {
        /// <summary>
        /// Each class implementing IService becomes a controller at api/{kebab(class less "Service")}, each
        /// method of its interfaces a POST action at {kebab(method less "Async")}, simple parameters route segments.
        /// </summary>
        public static IMvcBuilder AddDynamicApiControllers(this IMvcBuilder mvc)
        {
            mvc.ConfigureApplicationPartManager(m => m.FeatureProviders.Add(new ServiceControllerFeatureProvider()));
            return mvc.AddMvcOptions(o => o.Conventions.Add(new ServiceRouteConvention()));
        }

        /// <summary>
        /// InspectionIssuesCCRelations → inspection-issues-cc-relations.
        /// </summary>
        public static string Kebab(string name)
            => Regex.Replace(name, "(?<=[a-z0-9])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])", "-").ToLowerInvariant();

        public static string TrimSuffix(this string name, string suffix)
            => name.EndsWith(suffix) && name.Length > suffix.Length ? name[..^suffix.Length] : name;
    }

    internal class ServiceControllerFeatureProvider : ControllerFeatureProvider
    {
        protected override bool IsController(TypeInfo type)
            => type.IsClass && type.IsPublic && !type.IsAbstract && !type.ContainsGenericParameters && typeof(IService).IsAssignableFrom(type);
    }

    internal class ServiceRouteConvention : IApplicationModelConvention
    {
        public void Apply(ApplicationModel application)
        {
            foreach (var controller in application.Controllers.Where(c => typeof(IService).IsAssignableFrom(c.ControllerType)))
            {
                var type = controller.ControllerType;
                var interfaceMethods = type.GetInterfaces().Where(i => i.GetMethods().Length > 0)
                    .SelectMany(i => { var map = type.GetInterfaceMap(i); return map.TargetMethods.Zip(map.InterfaceMethods); })
                    .GroupBy(p => p.First).ToDictionary(g => g.Key, g => g.Select(p => p.Second).ToList());
                controller.ControllerName = type.Name.TrimSuffix("Service");
                var prefix = "api/" + DynamicApiExtensions.Kebab(controller.ControllerName);
                foreach (var action in controller.Actions.ToList())
                {
                    // Only methods that implement a member of one of the class's interfaces stay
                    // as actions, unlike Furion, which also exposes a service class's other public
                    // methods.
                    if (!interfaceMethods.TryGetValue(action.ActionMethod, out var declared) || declared.Any(m => m.IsDefined(typeof(NonActionAttribute))))
                    {
                        controller.Actions.Remove(action);
                        continue;
                    }
                    var name = declared.Select(m => m.GetCustomAttribute<ApiDescriptionSettingsAttribute>()?.Name).FirstOrDefault(n => n != null)
                        ?? action.ActionMethod.Name.TrimSuffix("Async");
                    var template = prefix + "/" + DynamicApiExtensions.Kebab(name);
                    foreach (var parameter in action.Parameters)
                    {
                        if (parameter.ParameterType == typeof(CancellationToken)) continue;
                        var simple = TypeDescriptor.GetConverter(parameter.ParameterType).CanConvertFrom(typeof(string));
                        parameter.BindingInfo = new BindingInfo { BindingSource = simple ? BindingSource.Path : BindingSource.Body };
                        if (simple) template += "/{" + parameter.ParameterName + "}";
                    }
                    action.Selectors.Clear();
                    // Every action answers POST only and keeps its whole method name less "Async";
                    // Furion instead picks the HTTP verb from a name prefix such as Get, Add,
                    // Update or Delete and by default drops that prefix from the route.
                    action.Selectors.Add(new SelectorModel
                    {
                        AttributeRouteModel = new AttributeRouteModel { Template = template },
                        ActionConstraints = { new HttpMethodActionConstraint(["POST"]) },
                    });
                }
            }
        }
    }
}
