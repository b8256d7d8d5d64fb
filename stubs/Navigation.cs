// Stand-in for ABP's Volo.Abp.UI.Navigation: menus, their contributors and a menu manager.
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp.UI.Navigation;

namespace Volo.Abp.UI.Navigation
{
    public interface IMenuContributor
    {
        Task ConfigureMenuAsync(MenuConfigurationContext context);
    }

    public static class StandardMenus
    {
        public const string Main = "Main";
    }

    public class AbpNavigationOptions
    {
        public List<IMenuContributor> MenuContributors { get; } = [];
    }

    public abstract class HasMenuItems
    {
        public List<ApplicationMenuItem> Items { get; } = [];
        /// <summary>
        /// ABP's AddItem returns the menu so calls can be chained; this one returns nothing.
        /// </summary>
        public void AddItem(ApplicationMenuItem item) => Items.Add(item);
    }

    public class ApplicationMenu(string name) : HasMenuItems
    {
        public string Name { get; } = name;
    }

    public class ApplicationMenuItem(string name, string displayName, string url = null, string icon = null) : HasMenuItems
    {
        public string Name { get; } = name;
        public string DisplayName { get; } = displayName;
        public string Url { get; } = url;
        public string Icon { get; } = icon;
    }

    public class MenuConfigurationContext(ApplicationMenu menu, HttpContext httpContext)
    {
        public ApplicationMenu Menu { get; } = menu;
        public HttpContext HttpContext { get; } = httpContext;

        // There is no permission store here: a name is granted to a signed-in user only.
        public Task<bool> IsGrantedAsync(string name) => Task.FromResult(HttpContext.User.Identity?.IsAuthenticated == true);
    }

    public class MenuManager(IOptions<AbpNavigationOptions> options, IHttpContextAccessor httpContextAccessor)
    {
        public async Task<ApplicationMenu> GetAsync(string name)
        {
            var context = new MenuConfigurationContext(new ApplicationMenu(name), httpContextAccessor.HttpContext);
            // Contributors run in list order and items stay in the order added; ABP also sorts
            // items by an Order value that these items lack.
            foreach (var contributor in options.Value.MenuContributors)
            {
                await contributor.ConfigureMenuAsync(context).ConfigureAwait(false);
            }
            return context.Menu;
        }
    }
}

namespace Volo.Abp.Localization
{
    public static class AbpMenuLocalizationExtensions
    {
        // With no texts shipped, ASP.NET's localizer shows the keys, as ABP does.
        public static IStringLocalizer GetLocalizer<TResource>(this MenuConfigurationContext context)
            => context.HttpContext.RequestServices.GetRequiredService<IStringLocalizer<TResource>>();
    }
}
