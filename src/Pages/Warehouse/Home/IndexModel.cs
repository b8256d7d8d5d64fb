/*
 * Authorized home page with an empty GET. It derives from plain PageModel, not WarehousePageModel.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace Zalvotia.Ics.Warehouse.Web.Pages.Warehouse.Home;

[Authorize]
public class IndexModel : PageModel
{
    public void OnGet()
    {
    }
}
