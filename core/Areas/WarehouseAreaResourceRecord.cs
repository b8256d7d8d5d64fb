/*
 * Keeps records of a resource entering and leaving an area: each names the area, resource type and
 * resource by Guid, with in and out times and a status. The service overrides nothing in
 * CrudAppService, so one mapped input shape serves both create and update.
 */
using Zalvotia.Ics.Warehouse.Enums;
using Zalvotia.Ics.Warehouse.Areas.Dtos;

namespace Zalvotia.Ics.Warehouse.Areas;

public class WarehouseAreaResourceRecord : Entity<Guid>
{
    public Guid AreaId { get; set; }
    public Guid ResourceTypeId { get; set; }
    public Guid ResourceId { get; set; }
    public DateTime InTime { get; set; }
    public DateTime OutTime { get; set; }
    public AreaStatus Status { get; set; }
}

public interface IWarehouseAreaResourceRecordAppService
    : ICrudAppService<WarehouseAreaResourceRecordDto, Guid, PagedAndSortedResultRequestDto, CreateUpdateWarehouseAreaResourceRecordDto>
{
}

public class WarehouseAreaResourceRecordAppService(IRepository<WarehouseAreaResourceRecord> repository, IObjectMapper objectMapper)
    : CrudAppService<WarehouseAreaResourceRecord, WarehouseAreaResourceRecordDto, Guid, PagedAndSortedResultRequestDto, CreateUpdateWarehouseAreaResourceRecordDto>(repository, objectMapper),
        IWarehouseAreaResourceRecordAppService
{
}
