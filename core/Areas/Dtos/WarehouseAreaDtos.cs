/*
 * Data shapes for the area part of the warehouse: read DTOs extend EntityDto<Guid> and so carry an
 * Id, while the create/update inputs carry the same fields without one.
 * WarehouseApplicationAutoMapperProfile maps each entity to its read DTO and each input onto its
 * entity by matching property names. WarehouseAreaResourceTypeDto has no Id; a link is addressed
 * by its AreaId and ResourceTypeId pair.
 */
using Zalvotia.Ics.Warehouse.Enums;

namespace Zalvotia.Ics.Warehouse.Areas.Dtos;

public class WarehouseAreaDto : EntityDto<Guid>
{
    public string Code { get; set; }
    public string Name { get; set; }
    public string ImageUrl { get; set; }
    public string Remark { get; set; }
}

public class CreateUpdateWarehouseAreaDto
{
    public string Code { get; set; }
    public string Name { get; set; }
    public string ImageUrl { get; set; }
    public string Remark { get; set; }
}

public class WarehouseAreaResourceTypeDto
{
    public Guid AreaId { get; set; }
    /// <summary>
    /// No entity counterpart: WarehouseAreaResourceTypeAppService fills it with the area's Name
    /// after mapping.
    /// </summary>
    public string AreaName { get; set; }
    public Guid ResourceTypeId { get; set; }
    public int MaxCount { get; set; }
}

public class CreateUpdateWarehouseAreaResourceTypeDto
{
    public Guid AreaId { get; set; }
    public Guid ResourceTypeId { get; set; }
    public int MaxCount { get; set; }
}

// Lists the resource types of the area AreaId.
public class GetWarehouseAreaResourceTypeListInput : PagedAndSortedResultRequestDto
{
    public Guid AreaId { get; set; }
}

public class WarehouseAreaResourceRecordDto : EntityDto<Guid>
{
    public Guid AreaId { get; set; }
    public Guid ResourceTypeId { get; set; }
    public Guid ResourceId { get; set; }
    public DateTime InTime { get; set; }
    public DateTime OutTime { get; set; }
    public AreaStatus Status { get; set; }
}

public class CreateUpdateWarehouseAreaResourceRecordDto
{
    public Guid AreaId { get; set; }
    public Guid ResourceTypeId { get; set; }
    public Guid ResourceId { get; set; }
    public DateTime InTime { get; set; }
    public DateTime OutTime { get; set; }
    public AreaStatus Status { get; set; }
}
