/*
 * Form model for creating or editing an area resource record, carrying the area, resource type,
 * resource, in and out times, and status.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.Warehouse.Enums;

namespace Zalvotia.Ics.Warehouse.Web.Pages.Warehouse.Areas.WarehouseAreaResourceRecord.ViewModels
{
    public class CreateEditWarehouseAreaResourceRecordViewModel
    {
        /// <summary>
        /// Every field is a non-nullable value type, so a field missing from the post binds as
        /// Guid.Empty, DateTime.MinValue or the zero enum value, not null.
        /// </summary>
        [Display(Name = "WarehouseAreaResourceRecordAreaId")]
        public Guid AreaId { get; set; }

        [Display(Name = "WarehouseAreaResourceRecordResourceTypeId")]
        public Guid ResourceTypeId { get; set; }

        [Display(Name = "WarehouseAreaResourceRecordResourceId")]
        public Guid ResourceId { get; set; }

        [Display(Name = "WarehouseAreaResourceRecordInTime")]
        public DateTime InTime { get; set; }

        [Display(Name = "WarehouseAreaResourceRecordOutTime")]
        public DateTime OutTime { get; set; }

        [Display(Name = "WarehouseAreaResourceRecordStatus")]
        public AreaStatus Status { get; set; }
    }
}
