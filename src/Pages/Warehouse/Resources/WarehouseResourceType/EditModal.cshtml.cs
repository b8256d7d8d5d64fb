/*
 * Backs the resource-type edit modal. OnGetAsync loads the type by Id and maps it into ViewModel
 * to prefill the form. OnPostAsync maps the posted ViewModel to the create/update DTO and updates
 * the same Id. Id binds on GET and POST, so the hidden input carries it back.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.Warehouse.Web.Pages.Warehouse.Resources.WarehouseResourceType.ViewModels;
using Zalvotia.Ics.Warehouse.Resources;
using Zalvotia.Ics.Warehouse.Resources.Dtos;
using System;

namespace Zalvotia.Ics.Warehouse.Web.Pages.Warehouse.Resources.WarehouseResourceType;

[Authorize]
public class EditModalModel : WarehousePageModel
{
    private readonly IWarehouseResourceTypeAppService _service;

    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty]
    public CreateEditWarehouseResourceTypeViewModel ViewModel { get; set; }

    public EditModalModel(IWarehouseResourceTypeAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        var dto = await _service.GetAsync(Id).ConfigureAwait(false);
        // Relies on the WarehouseResourceTypeDto-to-view-model map in the web profile.
        ViewModel = ObjectMapper.Map<WarehouseResourceTypeDto, CreateEditWarehouseResourceTypeViewModel>(dto);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var input = ObjectMapper.Map<CreateEditWarehouseResourceTypeViewModel, CreateUpdateWarehouseResourceTypeDto>(ViewModel);
        await _service.UpdateAsync(Id, input).ConfigureAwait(false);
        // Returns 204 without a body.
        return NoContent();
    }
}
