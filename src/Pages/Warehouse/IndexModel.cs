/*
 * Page model for the warehouse root page. Its GET handler does nothing.
 */
namespace Zalvotia.Ics.Warehouse.Web.Pages.Warehouse;

public class IndexModel : WarehousePageModel
{
    public void OnGet()
    {
    }
}
