/*
 * Backs the modal for editing a warehouse area resource record. The GET loads the record by Id
 * through the app service and maps it into the form's view model. The POST maps the submitted view
 * model back into an update DTO and saves it under the same Id. It returns 204 with no body rather
 * than a page.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.Warehouse.Web.Pages.Warehouse.Areas.WarehouseAreaResourceRecord.ViewModels;
using Zalvotia.Ics.Warehouse.Areas;
using Zalvotia.Ics.Warehouse.Areas.Dtos;

namespace Zalvotia.Ics.Warehouse.Web.Pages.Warehouse.Areas.WarehouseAreaResourceRecord
{
    [Authorize]
    public class EditModalModel : WarehousePageModel
    {
        /// <summary>
        /// SupportsGet lets the Id bind from the query string on the GET. The hidden input posts it
        /// back, so the POST updates the record that was loaded.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        [BindProperty]
        public CreateEditWarehouseAreaResourceRecordViewModel ViewModel { get; set; }

        private readonly IWarehouseAreaResourceRecordAppService _service;

        public EditModalModel(IWarehouseAreaResourceRecordAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            var dto = await _service.GetAsync(Id);
            ViewModel = ObjectMapper.Map<WarehouseAreaResourceRecordDto, CreateEditWarehouseAreaResourceRecordViewModel>(dto);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var input = ObjectMapper.Map<CreateEditWarehouseAreaResourceRecordViewModel, CreateUpdateWarehouseAreaResourceRecordDto>(ViewModel);
            await _service.UpdateAsync(Id, input);
            return NoContent();
        }
    }
}
