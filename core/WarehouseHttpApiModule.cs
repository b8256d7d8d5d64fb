/*
 * Makes this assembly's controllers reachable over HTTP and routes two GET endpoints onto the
 * resource type service.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc;
using Zalvotia.Ics.Warehouse.Resources;
using Zalvotia.Ics.Warehouse.Resources.Dtos;

namespace Zalvotia.Ics.Warehouse;

[DependsOn(typeof(AbpAspNetCoreMvcModule))]
public class WarehouseHttpApiModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            // Only queued here; it runs once the MVC module builds its IMvcBuilder in
            // ConfigureServices, which comes after every module's PreConfigureServices.
            mvcBuilder.AddApplicationPartIfNotExists(typeof(WarehouseHttpApiModule).Assembly);
        });
    }
}

// The list and item that the [EasySelector] of a resource type reads.
[Route("api/ics/warehouse/warehouse-resource-type")]
public class WarehouseResourceTypeController(IWarehouseResourceTypeAppService service) : ControllerBase
{
    [HttpGet]
    public Task<PagedResultDto<WarehouseResourceTypeDto>> GetListAsync(PagedAndSortedResultRequestDto input)
        => service.GetListAsync(input);

    /// <summary>
    /// An unknown id surfaces as EntityNotFoundException, which the MVC exception filter answers
    /// with 404.
    /// </summary>
    [HttpGet("{id}")]
    public Task<WarehouseResourceTypeDto> GetAsync(Guid id) => service.GetAsync(id);
}
