/*
 * Keeps the kinds of resource as Guid-keyed entities with code, name, image and remark, served
 * through CrudAppService unchanged; WarehouseResourceTypeController exposes its get and list
 * operations over HTTP.
 */
using Zalvotia.Ics.Warehouse.Resources.Dtos;

namespace Zalvotia.Ics.Warehouse.Resources;

public class WarehouseResourceType : Entity<Guid>
{
    public string Code { get; set; }
    public string Name { get; set; }
    public string ImageUrl { get; set; }
    public string Remark { get; set; }
}

public interface IWarehouseResourceTypeAppService
    : ICrudAppService<WarehouseResourceTypeDto, Guid, PagedAndSortedResultRequestDto, CreateUpdateWarehouseResourceTypeDto>
{
}

public class WarehouseResourceTypeAppService(IRepository<WarehouseResourceType> repository, IObjectMapper objectMapper)
    : CrudAppService<WarehouseResourceType, WarehouseResourceTypeDto, Guid, PagedAndSortedResultRequestDto, CreateUpdateWarehouseResourceTypeDto>(repository, objectMapper),
        IWarehouseResourceTypeAppService
{
}
