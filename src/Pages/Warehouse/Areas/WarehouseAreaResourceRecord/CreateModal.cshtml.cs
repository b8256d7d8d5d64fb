/*
 * Page model for the modal that creates a warehouse area resource record. The posted form binds to
 * ViewModel, is mapped to the create DTO and is passed to the application service.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.Warehouse.Web.Pages.Warehouse.Areas.WarehouseAreaResourceRecord.ViewModels;
using Zalvotia.Ics.Warehouse.Areas;
using Zalvotia.Ics.Warehouse.Areas.Dtos;

namespace Zalvotia.Ics.Warehouse.Web.Pages.Warehouse.Areas.WarehouseAreaResourceRecord
{
    [Authorize]
    public class CreateModalModel : WarehousePageModel
    {
        [BindProperty]
        public CreateEditWarehouseAreaResourceRecordViewModel ViewModel { get; set; }
        
        private readonly IWarehouseAreaResourceRecordAppService _service;

        public CreateModalModel(IWarehouseAreaResourceRecordAppService service)
        {
            _service = service;
        }

        /// <summary>
        /// Returns 204 No Content on success, so the caller gets no body back. Any exception from
        /// the mapping or from CreateAsync propagates instead.
        /// </summary>
        public virtual async Task<IActionResult> OnPostAsync()
        {
            var createInput = ObjectMapper.Map<CreateEditWarehouseAreaResourceRecordViewModel, CreateUpdateWarehouseAreaResourceRecordDto>(ViewModel);
			await _service.CreateAsync(createInput);
			return NoContent();
        }
    }
}
