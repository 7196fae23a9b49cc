// Stand-in for the maker's base library (not served): extensions, the image URL attribute and the xlsx result.
using System.ComponentModel;
using System.Reflection;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json.Serialization;

namespace RenneVik
{
    /// <summary>
    /// Extensions the project's files call.
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// The host that image paths are relative to (setting ImageHost).
        /// </summary>
        public static string? ImageHost { get; set; }

        /// <summary>
        /// A string that is not blank.
        /// </summary>
        public static bool HasVal(this string? value) => !string.IsNullOrWhiteSpace(value);

        /// <summary>
        /// A sequence that is not null and not empty.
        /// </summary>
        public static bool HasVal<T>(this IEnumerable<T>? source) => source != null && source.Any();

        /// <summary>
        /// The value's [Description], else its name.
        /// </summary>
        public static string GetDescription(this System.Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            return field?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? value.ToString();
        }

        /// <summary>
        /// Prefixes ImageHost; blank, absolute and JSON ('[') text stays as it is.
        /// </summary>
        public static string? ToImageAbsoluteUrl(this string? url)
        {
            if (!url.HasVal() || !ImageHost.HasVal() || url!.StartsWith('[') || Uri.IsWellFormedUriString(url, UriKind.Absolute))
                return url;
            return ImageHost!.TrimEnd('/') + "/" + url.TrimStart('/');
        }

        /// <summary>
        /// Strips ImageHost; blank and JSON ('[') text, and URLs of other hosts, stay as they are.
        /// </summary>
        public static string? ToImageRelativeUrl(this string? url)
        {
            if (!url.HasVal() || !ImageHost.HasVal() || url!.StartsWith('['))
                return url;
            var host = ImageHost!.TrimEnd('/');
            return url.StartsWith(host + "/", StringComparison.OrdinalIgnoreCase) ? url[host.Length..] : url;
        }
    }

    /// <summary>
    /// An xlsx file to download.
    /// </summary>
    public class XlsxFileResult : FileContentResult
    {
        public XlsxFileResult(byte[] contents, string fileDownloadName)
            : base(contents, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet")
            => FileDownloadName = fileDownloadName;
    }
}

namespace RenneVik.Attributes
{
    /// <summary>
    /// In JSON output, a marked string or string list goes out as absolute image URLs.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ImageAbsoluteUrlAttribute(bool enabled = true) : Attribute
    {
        public bool Enabled { get; } = enabled;
    }
}

namespace RenneVik.Extension
{
    using RenneVik.Attributes;

    /// <summary>
    /// JSON contract (camelCase names) that applies [ImageAbsoluteUrl] to the values written.
    /// </summary>
    public class ImageAbsoluteUrlContractResolver : DefaultContractResolver
    {
        public ImageAbsoluteUrlContractResolver() => NamingStrategy = new CamelCaseNamingStrategy();

        protected override Newtonsoft.Json.Serialization.JsonProperty CreateProperty(MemberInfo member, Newtonsoft.Json.MemberSerialization memberSerialization)
        {
            var property = base.CreateProperty(member, memberSerialization);
            if (member.GetCustomAttribute<ImageAbsoluteUrlAttribute>(true) is { Enabled: true } && property.ValueProvider is { } inner
                && (property.PropertyType == typeof(string) || typeof(IEnumerable<string>).IsAssignableFrom(property.PropertyType)))
                property.ValueProvider = new AbsoluteUrlValueProvider(inner);
            return property;
        }

        private sealed class AbsoluteUrlValueProvider(IValueProvider inner) : IValueProvider
        {
            public object? GetValue(object target) => inner.GetValue(target) switch
            {
                string text => text.ToImageAbsoluteUrl(),
                IEnumerable<string> list => list.Select(x => x.ToImageAbsoluteUrl()).ToList(),
                var other => other,
            };

            public void SetValue(object target, object? value) => inner.SetValue(target, value);
        }
    }
}
