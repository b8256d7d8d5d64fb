/*
 * Form model for assigning a resource type to an area with a maximum count. The area is fixed by a
 * hidden id and shown to the user by name.
 */
using System;
using System.ComponentModel.DataAnnotations;
using EasyAbp.Abp.TagHelperPlus.EasySelector;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.Warehouse.Web.Pages.Warehouse.Areas.WarehouseAreaResourceType.ViewModels
{
    public class CreateWarehouseAreaResourceTypeViewModel
    {
        [HiddenInput]
        [Display(Name = "WarehouseAreaResourceTypeAreaId")]
        public Guid AreaId { get; set; }

        [ReadOnlyInput]
        [Display(Name = "WarehouseAreaResourceTypeAreaId")]
        public string AreaName { get; set; }

        /// <summary>
        /// The resource type is chosen from a selector that lists types from the resource-type API
        /// and fetches a single type by id.
        /// </summary>
        [EasySelector("/api/ics/warehouse/warehouse-resource-type", "/api/ics/warehouse/warehouse-resource-type/{id}", "id", "name", "name", 10, true, false)]
        [Display(Name = "WarehouseAreaResourceTypeResourceTypeId")]
        public Guid ResourceTypeId { get; set; }

        [Display(Name = "WarehouseAreaResourceTypeMaxCount")]
        public int MaxCount { get; set; }
    }
}
