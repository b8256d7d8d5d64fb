/*
 * Page model for the warehouse-area list page. Its GET handler only awaits an already completed
 * task.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;

namespace Zalvotia.Ics.Warehouse.Web.Pages.Warehouse.Areas.WarehouseArea;

[Authorize]
public class IndexModel : WarehousePageModel
{
    public virtual async Task OnGetAsync()
    {
        await Task.CompletedTask.ConfigureAwait(false);
    }
}
