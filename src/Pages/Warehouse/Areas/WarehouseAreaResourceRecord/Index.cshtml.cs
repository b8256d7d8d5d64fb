/*
 * Page model for the area resource record index page; its GET handler does no work.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;

namespace Zalvotia.Ics.Warehouse.Web.Pages.Warehouse.Areas.WarehouseAreaResourceRecord
{
    [Authorize]
    public class IndexModel : WarehousePageModel
    {
        public virtual Task OnGetAsync()
        {
            return Task.CompletedTask;
        }
    }
}
