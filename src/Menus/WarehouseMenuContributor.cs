/*
 * Adds a Warehouse group to the main menu, holding one link for each page the current user may
 * open. ConfigureMenuAsync skips every menu except the main one and passes the context to
 * ConfigureMainMenu. That method builds the group, then checks a permission for each child link,
 * using the same name as the menu item. It adds only the children whose permission is granted. The
 * group is attached only after these checks, so a user with none of the three permissions sees no
 * Warehouse entry.
 */
using System.Threading.Tasks;
using Zalvotia.Ics.Warehouse.Localization;
using Volo.Abp.UI.Navigation;
using Volo.Abp.Localization;
using Microsoft.Extensions.Localization;

namespace Zalvotia.Ics.Warehouse.Web.Menus
{
    public class WarehouseMenuContributor : IMenuContributor
    {
        public async Task ConfigureMenuAsync(MenuConfigurationContext context)
        {
            if (context.Menu.Name == StandardMenus.Main)
            {
                await ConfigureMainMenu(context);
            }
        }

        private async Task ConfigureMainMenu(MenuConfigurationContext context)
        {
            var l = context.GetLocalizer<WarehouseResource>();

            var menuGroupItem = new ApplicationMenuItem(WarehouseMenus.Prefix,
                l["Menu:Warehouse"], "~/Warehouse",
                icon: "fa fa-globe");

            if (await context.IsGrantedAsync(WarehouseMenus.WarehouseArea))
            {
                menuGroupItem
                   .AddItem(new ApplicationMenuItem(WarehouseMenus.WarehouseArea,
                                                   l["Menu:WarehouseArea"],
                                                   url: "/Warehouse/Areas/WarehouseArea")
                   );
            }
            if (await context.IsGrantedAsync(WarehouseMenus.WarehouseResourceType))
            {
                menuGroupItem
                   .AddItem(new ApplicationMenuItem(WarehouseMenus.WarehouseResourceType,
                                                   l["Menu:WarehouseResourceType"],
                                                   url: "/Warehouse/Resources/WarehouseResourceType")
                   );
            }
            if (await context.IsGrantedAsync(WarehouseMenus.WarehouseResource))
            {
                menuGroupItem
                   .AddItem(new ApplicationMenuItem(WarehouseMenus.WarehouseResource,
                                                   l["Menu:WarehouseResource"],
                                                   url: "/Warehouse/Resources/WarehouseResource")
                   );
            }

            // An empty group is left out so that no bare Warehouse heading appears. For example, a
            // user granted only WarehouseResource gets a group holding that single link.
            if (menuGroupItem.Items.Count > 0)
            {
                context.Menu.AddItem(menuGroupItem);
            }
        }
    }
}
