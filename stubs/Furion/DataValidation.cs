// Stand-in for Furion (not served): DataAnnotations validation of requests, answered with 400 and the messages.
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.AspNetCore.Mvc.ModelBinding.Metadata;
using Microsoft.Extensions.DependencyInjection;

namespace Furion.DataValidation
{
    /// <summary>
    /// Answers 400 with the validation messages when a request fails its DataAnnotations.
    /// </summary>
    public class DataValidationFilter : IActionFilter
    {
        public void OnActionExecuting(ActionExecutingContext context)
        {
            if (context.ModelState.IsValid) return;
            var errors = context.ModelState.Values.SelectMany(v => v.Errors)
                .Select(e => !string.IsNullOrEmpty(e.ErrorMessage) ? e.ErrorMessage : e.Exception?.Message).ToList();
            context.Result = new BadRequestObjectResult(new { errors });
        }

        public void OnActionExecuted(ActionExecutedContext context) { }
    }

    /// <summary>
    /// A member whose display name is empty ([Display(Name = "")]) is named by its own name in messages.
    /// </summary>
    public class EmptyDisplayNameProvider : IDisplayMetadataProvider
    {
        public void CreateDisplayMetadata(DisplayMetadataProviderContext context)
        {
            var displayName = context.DisplayMetadata.DisplayName;
            if (displayName != null && string.IsNullOrEmpty(displayName()) && context.Key.Name is { } name)
                context.DisplayMetadata.DisplayName = () => name;
        }
    }

    public static class DataValidationExtensions
    {
        /// <summary>
        /// Validates requests by their DataAnnotations alone.
        /// </summary>
        public static IMvcBuilder AddDataValidation(this IMvcBuilder mvc) => mvc.AddMvcOptions(o =>
        {
            o.SuppressImplicitRequiredAttributeForNonNullableReferenceTypes = true;
            o.Filters.Add<DataValidationFilter>();
            o.ModelMetadataDetailsProviders.Add(new EmptyDisplayNameProvider());
        });
    }
}
