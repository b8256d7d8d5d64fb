/*
 * Links areas to the resource types they accept, with a MaxCount per pair, under a two-part key
 * instead of a Guid Id. The service overrides three CrudAppService steps: lookup by both key
 * parts, listing limited to one area, and output that adds the area's name.
 */
using Zalvotia.Ics.Warehouse.Areas.Dtos;

namespace Zalvotia.Ics.Warehouse.Areas;

// A resource type allowed in an area, keyed by WarehouseAreaResourceTypeKey.
public class WarehouseAreaResourceType
{
    public Guid AreaId { get; set; }
    public Guid ResourceTypeId { get; set; }
    public int MaxCount { get; set; }
}

public class WarehouseAreaResourceTypeKey
{
    public Guid AreaId { get; set; }
    public Guid ResourceTypeId { get; set; }
}

public interface IWarehouseAreaResourceTypeAppService
    : ICrudAppService<WarehouseAreaResourceTypeDto, WarehouseAreaResourceTypeKey, GetWarehouseAreaResourceTypeListInput, CreateUpdateWarehouseAreaResourceTypeDto>
{
}

public class WarehouseAreaResourceTypeAppService(
    IRepository<WarehouseAreaResourceType> repository,
    IRepository<WarehouseArea> areaRepository,
    IObjectMapper objectMapper)
    : CrudAppService<WarehouseAreaResourceType, WarehouseAreaResourceTypeDto, WarehouseAreaResourceTypeKey,
        GetWarehouseAreaResourceTypeListInput, CreateUpdateWarehouseAreaResourceTypeDto>(repository, objectMapper),
        IWarehouseAreaResourceTypeAppService
{
    /// <summary>
    /// Needed because the base lookup casts to Entity&lt;TKey&gt;, which this class does not
    /// extend; an unmatched pair throws EntityNotFoundException.
    /// </summary>
    protected override Task<WarehouseAreaResourceType> GetEntityByIdAsync(WarehouseAreaResourceTypeKey id)
        => Repository.GetAsync(e => e.AreaId == id.AreaId && e.ResourceTypeId == id.ResourceTypeId);

    /// <summary>
    /// Filtering before the base pages and counts makes TotalCount a per-area count.
    /// </summary>
    protected override async Task<IQueryable<WarehouseAreaResourceType>> CreateFilteredQueryAsync(
        GetWarehouseAreaResourceTypeListInput input)
        => (await base.CreateFilteredQueryAsync(input).ConfigureAwait(false)).Where(e => e.AreaId == input.AreaId);

    protected override async Task<WarehouseAreaResourceTypeDto> MapToGetOutputDtoAsync(WarehouseAreaResourceType entity)
    {
        var dto = await base.MapToGetOutputDtoAsync(entity).ConfigureAwait(false);
        // One area lookup per DTO; if the area is gone this throws, failing the whole get or list.
        dto.AreaName = (await areaRepository.GetAsync(a => a.Id == entity.AreaId).ConfigureAwait(false)).Name;
        return dto;
    }
}
