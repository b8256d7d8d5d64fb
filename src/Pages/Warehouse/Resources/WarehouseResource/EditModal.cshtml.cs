/*
 * Backs the warehouse-resource edit modal. The GET loads the resource by Id and maps it into
 * ViewModel to fill the form, including the selected resource type. The POST maps the edited
 * ViewModel to the create/update DTO and updates that Id. Id binds on both verbs, and its hidden
 * input returns it with the post.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.Warehouse.Web.Pages.Warehouse.Resources.WarehouseResource.ViewModels;
using Zalvotia.Ics.Warehouse.Resources;
using Zalvotia.Ics.Warehouse.Resources.Dtos;
using System;

namespace Zalvotia.Ics.Warehouse.Web.Pages.Warehouse.Resources.WarehouseResource;

[Authorize]
public class EditModalModel : WarehousePageModel
{
    private readonly IWarehouseResourceAppService _service;

    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty]
    public CreateEditWarehouseResourceViewModel ViewModel { get; set; }

    public EditModalModel(IWarehouseResourceAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        var dto = await _service.GetAsync(Id).ConfigureAwait(false);
        // Needs the WarehouseResourceDto-to-view-model map that the web AutoMapper profile
        // defines.
        ViewModel = ObjectMapper.Map<WarehouseResourceDto, CreateEditWarehouseResourceViewModel>(dto);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var input = ObjectMapper.Map<CreateEditWarehouseResourceViewModel, CreateUpdateWarehouseResourceDto>(ViewModel);
        await _service.UpdateAsync(Id, input).ConfigureAwait(false);
        // Returns 204 without a body.
        return NoContent();
    }
}
