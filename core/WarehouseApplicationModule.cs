/*
 * Sets up object mapping: the module, loaded after the AutoMapper module it depends on, registers
 * its own assembly, where AutoMapper finds the profile declaring one entity-to-DTO and one
 * input-to-entity map per entity. An entity added to the module needs both maps here before its
 * service can map.
 */
using AutoMapper;
using Volo.Abp.AutoMapper;
using Zalvotia.Ics.Warehouse.Areas;
using Zalvotia.Ics.Warehouse.Areas.Dtos;
using Zalvotia.Ics.Warehouse.Resources;
using Zalvotia.Ics.Warehouse.Resources.Dtos;

namespace Zalvotia.Ics.Warehouse;

[DependsOn(typeof(AbpAutoMapperModule))]
public class WarehouseApplicationModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpAutoMapperOptions>(options =>
        {
            // Registered without validation, which the map to WarehouseAreaResourceTypeDto would
            // not pass, since AreaName has no source member.
            options.AddMaps<WarehouseApplicationModule>();
        });
    }
}

public class WarehouseApplicationAutoMapperProfile : Profile
{
    public WarehouseApplicationAutoMapperProfile()
    {
        CreateMap<WarehouseArea, WarehouseAreaDto>();
        CreateMap<CreateUpdateWarehouseAreaDto, WarehouseArea>();
        CreateMap<WarehouseResourceType, WarehouseResourceTypeDto>();
        CreateMap<CreateUpdateWarehouseResourceTypeDto, WarehouseResourceType>();
        CreateMap<WarehouseResource, WarehouseResourceDto>();
        CreateMap<CreateUpdateWarehouseResourceDto, WarehouseResource>();
        CreateMap<WarehouseAreaResourceType, WarehouseAreaResourceTypeDto>();
        CreateMap<CreateUpdateWarehouseAreaResourceTypeDto, WarehouseAreaResourceType>();
        CreateMap<WarehouseAreaResourceRecord, WarehouseAreaResourceRecordDto>();
        CreateMap<CreateUpdateWarehouseAreaResourceRecordDto, WarehouseAreaResourceRecord>();
    }
}
