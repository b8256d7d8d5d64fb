/*
 * ABP module wiring the warehouse web UI. Pre-configuration registers WarehouseResource for
 * data-annotation localization of this assembly, which turns the view models' Display keys into
 * labels. It also adds the assembly as an MVC application part so its pages are discovered.
 * Configuration adds the warehouse menu contributor and serves embedded files from the assembly.
 * It also registers AutoMapper for this module with profile validation.
 */
using System.Reflection;
using Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Zalvotia.Ics.Warehouse.Web.Menus;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;
using Volo.Abp.UI.Navigation;
using Volo.Abp.VirtualFileSystem;
using Microsoft.Extensions.DependencyInjection;
using EasyAbp.Abp.TagHelperPlus;
using Zalvotia.Abp.TagHelperPlus;
using Zalvotia.Abp.AspNetCore.Mvc.UI.Packages;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace Zalvotia.Ics.Warehouse.Web;

[DependsOn(typeof(WarehouseHttpApiModule), typeof(AbpAspNetCoreMvcUiThemeSharedModule),
    typeof(AbpAutoMapperModule))]
[DependsOn(typeof(AbpTagHelperPlusModule))]
[DependsOn(typeof(ZalvotiaAbpTagHelperPlusModule))]
[DependsOn(typeof(ZalvotiaAbpAspNetCoreMvcUiPackagesModule))]
public class WarehouseWebModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        PreConfigure<AbpMvcDataAnnotationsLocalizationOptions>(options =>
        {
            options.AddAssemblyResource(
                typeof(Localization.WarehouseResource),
                typeof(WarehouseWebModule).Assembly
            );
        });
        // Queued as a pre-configure action on the MVC builder, which runs when MVC is being set
        // up.
        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            mvcBuilder.AddApplicationPartIfNotExists(typeof(WarehouseWebModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpNavigationOptions>(options =>
        {
            options.MenuContributors.Add(new WarehouseMenuContributor());
        });
        Configure<AbpVirtualFileSystemOptions>(options =>
        {
            options.FileSets.AddEmbedded<WarehouseWebModule>();
        });
        // Registers AutoMapper as the object mapper for the WarehouseWebModule context, the same
        // context that WarehousePageModel selects.
        context.Services.AddAutoMapperObjectMapper<WarehouseWebModule>();
        Configure<AbpAutoMapperOptions>(options =>
        {
            // With validate set to true, each profile in this assembly is checked for unmapped
            // destination members.
            options.AddMaps<WarehouseWebModule>(validate: true);
        });
        Configure<RazorPagesOptions>(options =>
        {
        });
    }
}
