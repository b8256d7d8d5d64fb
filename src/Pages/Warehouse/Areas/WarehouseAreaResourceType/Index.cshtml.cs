/*
 * Page model for the area resource type index page; its constructor adds nothing.
 */
using Microsoft.AspNetCore.Authorization;
 
namespace Zalvotia.Ics.Warehouse.Web.Pages.Warehouse.Areas.WarehouseAreaResourceType
{
    [Authorize] 
    public class IndexModel : AreaResourceTypePageModel 
    {
        public IndexModel()
        {
            
        }
    }
}
