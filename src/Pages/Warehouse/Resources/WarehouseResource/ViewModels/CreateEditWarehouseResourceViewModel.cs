/*
 * Form model for the warehouse resource create and edit modals. Display names are localization
 * keys for the warehouse resource.
 */
using System.ComponentModel.DataAnnotations;
using System;
using EasyAbp.Abp.TagHelperPlus.EasySelector;

namespace Zalvotia.Ics.Warehouse.Web.Pages.Warehouse.Resources.WarehouseResource.ViewModels;

public class CreateEditWarehouseResourceViewModel
{
    /// <summary>
    /// Rendered as an EasySelector fed by the resource-type API. It requests pages of ten, searches
    /// and labels items by name, and stores the chosen item's id. The itemUrl template is used to
    /// fetch one type by its id, and restrictedSelection is on.
    /// </summary>
    [Required]
    [EasySelector(
        url: "/api/ics/warehouse/warehouse-resource-type",
        itemUrl: "/api/ics/warehouse/warehouse-resource-type/{id}",
        valueKey: "id",
        nameKeys: "name",
        searchKey: "name",
        pageSize: 10,
        restrictedSelection: true
    )]
    [Display(Name = "WarehouseResourceResourceTypeId")]
    public Guid ResourceTypeId { get; set; }

    [Display(Name = "WarehouseResourceCode")]
    public string Code { get; set; }

    [Display(Name = "WarehouseResourceName")]
    public string Name { get; set; }

    [Display(Name = "WarehouseResourceImageUrl")]
    public string ImageUrl { get; set; }

    [Display(Name = "WarehouseResourceRemark")]
    public string Remark { get; set; }
}
