/*
 * Handler for the warehouse-resource create modal. The bound ViewModel, which includes the
 * selected resource type id, is mapped to the create/update DTO by the web module's mapper and
 * passed to the resource application service.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.Warehouse.Web.Pages.Warehouse.Resources.WarehouseResource.ViewModels;
using Zalvotia.Ics.Warehouse.Resources.Dtos;
using Zalvotia.Ics.Warehouse.Resources;

namespace Zalvotia.Ics.Warehouse.Web.Pages.Warehouse.Resources.WarehouseResource;

[Authorize]
public class CreateModalModel : WarehousePageModel
{
    private readonly IWarehouseResourceAppService _service;

    [BindProperty]
    public CreateEditWarehouseResourceViewModel ViewModel { get; set; }

    public CreateModalModel(IWarehouseResourceAppService service)
    {
        _service = service;
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var input = ObjectMapper.Map<CreateEditWarehouseResourceViewModel, CreateUpdateWarehouseResourceDto>(ViewModel);
        await _service.CreateAsync(input).ConfigureAwait(false);
        // Answers 204 with an empty body after the create.
        return NoContent();
    }
}
