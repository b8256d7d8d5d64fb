/*
 * Common base for the warehouse pages. It points localization at WarehouseResource and object
 * mapping at the web module's mapper context.
 */
using Zalvotia.Ics.Warehouse.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.Warehouse.Web.Pages;

public abstract class WarehousePageModel : AbpPageModel
{
    protected WarehousePageModel()
    {
        LocalizationResourceType = typeof(WarehouseResource);
        // This selects the AutoMapper mapper registered for WarehouseWebModule, so ObjectMapper
        // calls in derived pages use that module's profile.
        ObjectMapperContext = typeof(WarehouseWebModule);
    }
}
