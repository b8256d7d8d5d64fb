/*
 * Form model for the resource-type create and edit modals. Each Display name is a key looked up in
 * the warehouse localization resource.
 */
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.Warehouse.Web.Pages.Warehouse.Resources.WarehouseResourceType.ViewModels;

public class CreateEditWarehouseResourceTypeViewModel
{
    [Display(Name = "WarehouseResourceTypeCode")]
    public string Code { get; set; }

    [Display(Name = "WarehouseResourceTypeName")]
    public string Name { get; set; }

    [Display(Name = "WarehouseResourceTypeImageUrl")]
    public string ImageUrl { get; set; }

    [Display(Name = "WarehouseResourceTypeRemark")]
    public string Remark { get; set; }
}
