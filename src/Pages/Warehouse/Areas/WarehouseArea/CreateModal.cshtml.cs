/*
 * Razor Pages handler behind the warehouse-area create modal. The posted form binds into
 * ViewModel. OnPostAsync maps it to the create/update DTO through the object mapper chosen by
 * WarehousePageModel, then passes it to the area application service.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.Warehouse.Web.Pages.Warehouse.Areas.WarehouseArea.ViewModels;
using Zalvotia.Ics.Warehouse.Areas.Dtos;
using Zalvotia.Ics.Warehouse.Areas;

namespace Zalvotia.Ics.Warehouse.Web.Pages.Warehouse.Areas.WarehouseArea;

[Authorize]
public class CreateModalModel : WarehousePageModel
{
    private readonly IWarehouseAreaAppService _service;

    [BindProperty]
    public CreateEditWarehouseAreaViewModel ViewModel { get; set; }

    public CreateModalModel(IWarehouseAreaAppService service)
    {
        _service = service;
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var input = ObjectMapper.Map<CreateEditWarehouseAreaViewModel, CreateUpdateWarehouseAreaDto>(ViewModel);
        await _service.CreateAsync(input).ConfigureAwait(false);
        // A successful create answers 204 with an empty body, not a rendered page or a redirect.
        return NoContent();
    }
}
