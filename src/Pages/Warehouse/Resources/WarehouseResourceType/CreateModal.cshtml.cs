/*
 * Handler for the resource-type create modal. The posted ViewModel is mapped to the create/update
 * DTO by the web module's mapper and handed to the resource-type application service.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.Warehouse.Web.Pages.Warehouse.Resources.WarehouseResourceType.ViewModels;
using Zalvotia.Ics.Warehouse.Resources.Dtos;
using Zalvotia.Ics.Warehouse.Resources;

namespace Zalvotia.Ics.Warehouse.Web.Pages.Warehouse.Resources.WarehouseResourceType;

[Authorize]
public class CreateModalModel : WarehousePageModel
{
    private readonly IWarehouseResourceTypeAppService _service;

    [BindProperty]
    public CreateEditWarehouseResourceTypeViewModel ViewModel { get; set; }

    public CreateModalModel(IWarehouseResourceTypeAppService service)
    {
        _service = service;
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var input = ObjectMapper.Map<CreateEditWarehouseResourceTypeViewModel, CreateUpdateWarehouseResourceTypeDto>(ViewModel);
        await _service.CreateAsync(input).ConfigureAwait(false);
        // Answers 204 with an empty body instead of a page or redirect.
        return NoContent();
    }
}
