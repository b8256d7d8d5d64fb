/*
 * Base for modals scoped to one warehouse area. AreaId binds from the query or the form, and
 * OnGetAsync looks up that area to fill AreaName.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.Warehouse.Areas;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.Warehouse.Web.Pages.Warehouse.Areas.WarehouseAreaResourceType;

public class AreaResourceTypePageModel : WarehousePageModel
{
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid AreaId { get; set; }

    public string AreaName { get; set; }

    /// <summary>
    /// Fetched from the lazy service provider on each access, so this base needs no constructor
    /// parameter for it.
    /// </summary>
    private IWarehouseAreaAppService _areaAppService
        => LazyServiceProvider.LazyGetRequiredService<IWarehouseAreaAppService>();

    public virtual async Task OnGetAsync()
    {
        var dto = await _areaAppService.GetAsync(AreaId).ConfigureAwait(false);
        // A null result leaves AreaName null.
        if (dto != null) AreaName = dto.Name;
    }
}
