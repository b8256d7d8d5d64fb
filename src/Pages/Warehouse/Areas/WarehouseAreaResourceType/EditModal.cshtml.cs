/*
 * Backs the modal for editing a warehouse area resource type. It follows the same load, map and
 * update path as the record modal, but it is keyed by a WarehouseAreaResourceTypeKey instead of a
 * Guid. The GET runs the base page model's OnGetAsync before fetching the entity.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.Warehouse.Areas;
using Zalvotia.Ics.Warehouse.Areas.Dtos;
using Zalvotia.Ics.Warehouse.Web.Pages.Warehouse.Areas.WarehouseAreaResourceType.ViewModels;

namespace Zalvotia.Ics.Warehouse.Web.Pages.Warehouse.Areas.WarehouseAreaResourceType
{
    [Authorize] 
    public class EditModalModel : AreaResourceTypePageModel 
    {
        /// <summary>
        /// The key binds on the GET and round-trips as a hidden field, so the POST's UpdateAsync
        /// targets the entry that was shown.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public WarehouseAreaResourceTypeKey Id { get; set; }

        [BindProperty]
        public EditWarehouseAreaResourceTypeViewModel ViewModel { get; set; }

        private readonly IWarehouseAreaResourceTypeAppService _service;

        public EditModalModel(IWarehouseAreaResourceTypeAppService service)
        {
            _service = service;
        }
        
        public override async Task OnGetAsync()
        {
            // Base work runs first, so whatever it sets up is in place before ViewModel is filled.
            await base.OnGetAsync();
            
			var dto = await _service.GetAsync(Id);
            ViewModel = ObjectMapper.Map<WarehouseAreaResourceTypeDto, EditWarehouseAreaResourceTypeViewModel>(dto);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var input = ObjectMapper.Map<EditWarehouseAreaResourceTypeViewModel, CreateUpdateWarehouseAreaResourceTypeDto>(ViewModel);
			await _service.UpdateAsync(Id, input);
			return NoContent();
        }
    }
}
