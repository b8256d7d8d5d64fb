/*
 * Form model shared by the area create and edit modals. Each Display name is a localization key,
 * resolved through the data-annotation resource that WarehouseWebModule registers.
 */
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.Warehouse.Web.Pages.Warehouse.Areas.WarehouseArea.ViewModels;

public class CreateEditWarehouseAreaViewModel
{
    [Display(Name = "WarehouseAreaCode")]
    public string Code { get; set; }

    [Display(Name = "WarehouseAreaName")]
    public string Name { get; set; }

    [Display(Name = "WarehouseAreaImageUrl")]
    public string ImageUrl { get; set; }

    [Display(Name = "WarehouseAreaRemark")]
    public string Remark { get; set; }
}
