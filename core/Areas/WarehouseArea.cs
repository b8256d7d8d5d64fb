/*
 * Keeps warehouse areas as Guid-keyed entities with code, name, image and remark, served by
 * CrudAppService with nothing overridden, so every read and write goes through AutoMapper and the
 * injected repository.
 */
using Zalvotia.Ics.Warehouse.Areas.Dtos;

namespace Zalvotia.Ics.Warehouse.Areas;

public class WarehouseArea : Entity<Guid>
{
    public string Code { get; set; }
    public string Name { get; set; }
    public string ImageUrl { get; set; }
    public string Remark { get; set; }
}

public interface IWarehouseAreaAppService
    : ICrudAppService<WarehouseAreaDto, Guid, PagedAndSortedResultRequestDto, CreateUpdateWarehouseAreaDto>
{
}

public class WarehouseAreaAppService(IRepository<WarehouseArea> repository, IObjectMapper objectMapper)
    : CrudAppService<WarehouseArea, WarehouseAreaDto, Guid, PagedAndSortedResultRequestDto, CreateUpdateWarehouseAreaDto>(repository, objectMapper),
        IWarehouseAreaAppService
{
}
