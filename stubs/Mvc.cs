// Stand-in for ABP's Volo.Abp.AspNetCore.Mvc(.UI): the MVC module, the page base, the theme module, virtual file sets.
using System.Reflection;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Modularity;
using Volo.Abp.ObjectMapping;
using Volo.Abp.UI.Navigation;

namespace Volo.Abp.AspNetCore.Mvc
{
    public class AbpAspNetCoreMvcModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            var localization = context.Services.ExecutePreConfiguredActions(new AbpMvcDataAnnotationsLocalizationOptions());
            context.Services.ExecutePreConfiguredActions(context.Services.AddLocalization()
                .AddMvc(options => options.Filters.Add<AbpMvcFilter>())
                .AddDataAnnotationsLocalization(options => options.DataAnnotationLocalizerProvider = (type, factory)
                    => factory.Create(localization.AssemblyResources.GetValueOrDefault(type.Assembly, type))));
        }
    }

    // ABP's two behaviours: a POST with an invalid ModelState is answered 400 before its handler; an unknown entity 404.
    public class AbpMvcFilter : IAsyncPageFilter, IExceptionFilter
    {
        public Task OnPageHandlerSelectionAsync(PageHandlerSelectedContext context) => Task.CompletedTask;
        public async Task OnPageHandlerExecutionAsync(PageHandlerExecutingContext context, PageHandlerExecutionDelegate next)
        {
            if (HttpMethods.IsPost(context.HttpContext.Request.Method) && !context.ModelState.IsValid)
                context.Result = new BadRequestObjectResult(context.ModelState);
            else
                await next().ConfigureAwait(false);
        }
        public void OnException(ExceptionContext context)
        {
            if (context.Exception is not EntityNotFoundException) return;
            context.Result = new NotFoundObjectResult(context.Exception.Message);
            context.ExceptionHandled = true;
        }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.Localization
{
    public class AbpMvcDataAnnotationsLocalizationOptions
    {
        public Dictionary<Assembly, Type> AssemblyResources { get; } = [];
        public void AddAssemblyResource(Type resourceType, params Assembly[] assemblies)
            => Array.ForEach(assemblies, assembly => AssemblyResources[assembly] = resourceType);
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class AbpMvcBuilderExtensions
    {
        public static void AddApplicationPartIfNotExists(this IMvcBuilder mvcBuilder, Assembly assembly)
        {
            if (!mvcBuilder.PartManager.ApplicationParts.OfType<AssemblyPart>().Any(p => p.Assembly == assembly))
                mvcBuilder.AddApplicationPart(assembly);
        }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.RazorPages
{
    public abstract class AbpPageModel : PageModel
    {
        public Type LocalizationResourceType { get; set; }
        public Type ObjectMapperContext { get; set; }
        protected IObjectMapper ObjectMapper
            => HttpContext.RequestServices.GetRequiredKeyedService<IObjectMapper>(ObjectMapperContext);
        /// <summary>
        /// ABP's lazy provider caches what it resolves; this one is built anew on each access and
        /// resolves every time, so a transient service gives a new instance per call.
        /// </summary>
        protected AbpLazyServiceProvider LazyServiceProvider => new(HttpContext.RequestServices);
        public virtual NoContentResult NoContent() => new();
    }

    public class AbpLazyServiceProvider(IServiceProvider serviceProvider)
    {
        public T LazyGetRequiredService<T>() => serviceProvider.GetRequiredService<T>();
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared
{
    [DependsOn(typeof(AbpAspNetCoreMvcModule))]
    public class AbpAspNetCoreMvcUiThemeSharedModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
            => context.Services.AddHttpContextAccessor().AddTransient<MenuManager>();
    }
}

namespace Volo.Abp.VirtualFileSystem
{
    public class AbpVirtualFileSystemOptions
    {
        public VirtualFileSetList FileSets { get; } = [];
    }

    // Views are compiled by the Razor SDK, so a set is only recorded.
    public class VirtualFileSetList : List<Assembly>
    {
        public void AddEmbedded<T>() => Add(typeof(T).Assembly);
    }
}
