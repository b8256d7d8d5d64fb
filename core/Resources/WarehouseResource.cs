/*
 * Keeps individual resources as Guid-keyed entities, each pointing at a WarehouseResourceType
 * through ResourceTypeId, and serves them through CrudAppService with nothing overridden and
 * default paging input.
 */
using Zalvotia.Ics.Warehouse.Resources.Dtos;

namespace Zalvotia.Ics.Warehouse.Resources;

public class WarehouseResource : Entity<Guid>
{
    public Guid ResourceTypeId { get; set; }
    public string Code { get; set; }
    public string Name { get; set; }
    public string ImageUrl { get; set; }
    public string Remark { get; set; }
}

public interface IWarehouseResourceAppService
    : ICrudAppService<WarehouseResourceDto, Guid, PagedAndSortedResultRequestDto, CreateUpdateWarehouseResourceDto>
{
}

public class WarehouseResourceAppService(IRepository<WarehouseResource> repository, IObjectMapper objectMapper)
    : CrudAppService<WarehouseResource, WarehouseResourceDto, Guid, PagedAndSortedResultRequestDto, CreateUpdateWarehouseResourceDto>(repository, objectMapper),
        IWarehouseResourceAppService
{
}
