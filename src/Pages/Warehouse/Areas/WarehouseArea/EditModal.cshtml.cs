/*
 * Backs the warehouse-area edit modal. OnGetAsync loads the area with the given Id and maps the
 * DTO into ViewModel to fill the form. OnPostAsync maps the posted ViewModel back to the
 * create/update DTO and updates the same Id. Id binds on GET and POST, and its hidden input
 * carries it from the form into the post.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.Warehouse.Web.Pages.Warehouse.Areas.WarehouseArea.ViewModels;
using Zalvotia.Ics.Warehouse.Areas;
using Zalvotia.Ics.Warehouse.Areas.Dtos;
using System;

namespace Zalvotia.Ics.Warehouse.Web.Pages.Warehouse.Areas.WarehouseArea;

[Authorize]
public class EditModalModel : WarehousePageModel
{
    private readonly IWarehouseAreaAppService _service;

    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty]
    public CreateEditWarehouseAreaViewModel ViewModel { get; set; }

    public EditModalModel(IWarehouseAreaAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        // If Id did not bind from the query, it stays Guid.Empty, and that value goes to GetAsync.
        var dto = await _service.GetAsync(Id).ConfigureAwait(false);
        ViewModel = ObjectMapper.Map<WarehouseAreaDto, CreateEditWarehouseAreaViewModel>(dto);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var input = ObjectMapper.Map<CreateEditWarehouseAreaViewModel, CreateUpdateWarehouseAreaDto>(ViewModel);
        await _service.UpdateAsync(Id, input).ConfigureAwait(false);
        // Answers 204 with no body once the update completes.
        return NoContent();
    }
}
