/*
 * Create modal that links a resource type to one warehouse area. The GET runs the base area
 * lookup, then seeds a new ViewModel with the area's id and name. The POST maps the bound
 * ViewModel to the create/update DTO and sends it to the area-resource-type service.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.Warehouse.Areas;
using Zalvotia.Ics.Warehouse.Web.Pages.Warehouse.Areas.WarehouseAreaResourceType.ViewModels;
using Zalvotia.Ics.Warehouse.Areas.Dtos;

namespace Zalvotia.Ics.Warehouse.Web.Pages.Warehouse.Areas.WarehouseAreaResourceType;

[Authorize]
public class CreateModalModel : AreaResourceTypePageModel
{
    private readonly IWarehouseAreaResourceTypeAppService _service;

    [BindProperty]
    public CreateWarehouseAreaResourceTypeViewModel ViewModel { get; set; }

    public CreateModalModel(IWarehouseAreaResourceTypeAppService service)
    {
        _service = service;
    }

    public override async Task OnGetAsync()
    {
        // This must come before ViewModel is built, because AreaName is set only by the base
        // lookup.
        await base.OnGetAsync().ConfigureAwait(false);
        // Built by hand rather than mapped, so only AreaId and AreaName start filled.
        ViewModel = new()
        {
            AreaId = AreaId,
            AreaName = AreaName,
        };
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var input = ObjectMapper.Map<CreateWarehouseAreaResourceTypeViewModel, CreateUpdateWarehouseAreaResourceTypeDto>(ViewModel);
        await _service.CreateAsync(input).ConfigureAwait(false);
        return NoContent();
    }
}
