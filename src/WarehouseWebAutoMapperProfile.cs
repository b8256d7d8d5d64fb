/*
 * AutoMapper profile for the warehouse web pages. Most entities get a pair of maps. The
 * DTO-to-view-model map fills edit forms, and the view-model-to-create/update-DTO map prepares
 * create and edit posts. Area resource types have separate create and edit view models, and
 * resource records have a map pair of their own. The module adds these maps with validation on, so
 * a destination member left unmapped makes configuration validation throw.
 */
using Zalvotia.Ics.Warehouse.Areas.Dtos;
using Zalvotia.Ics.Warehouse.Resources.Dtos;
using AutoMapper;
using Zalvotia.Ics.Warehouse.Web.Pages.Warehouse.Areas.WarehouseArea.ViewModels;
using Zalvotia.Ics.Warehouse.Web.Pages.Warehouse.Resources.WarehouseResource.ViewModels;
using Zalvotia.Ics.Warehouse.Web.Pages.Warehouse.Resources.WarehouseResourceType.ViewModels;
using Zalvotia.Ics.Warehouse.Web.Pages.Warehouse.Areas.WarehouseAreaResourceType.ViewModels;
using Zalvotia.Ics.Warehouse.Web.Pages.Warehouse.Areas.WarehouseAreaResourceRecord.ViewModels;

namespace Zalvotia.Ics.Warehouse.Web;

public class WarehouseWebAutoMapperProfile : Profile
{
    public WarehouseWebAutoMapperProfile()
    {
        CreateMap<WarehouseAreaDto, CreateEditWarehouseAreaViewModel>();
        CreateMap<CreateEditWarehouseAreaViewModel, CreateUpdateWarehouseAreaDto>();
        CreateMap<WarehouseResourceTypeDto, CreateEditWarehouseResourceTypeViewModel>();
        CreateMap<CreateEditWarehouseResourceTypeViewModel,
            CreateUpdateWarehouseResourceTypeDto>();
        CreateMap<WarehouseResourceDto, CreateEditWarehouseResourceViewModel>();
        CreateMap<CreateEditWarehouseResourceViewModel,
            CreateUpdateWarehouseResourceDto>();
        // AreaResourceType CreateModalModel builds its ViewModel by hand and does not use this
        // map.
        CreateMap<WarehouseAreaResourceTypeDto, CreateWarehouseAreaResourceTypeViewModel>();
        CreateMap<CreateWarehouseAreaResourceTypeViewModel, CreateUpdateWarehouseAreaResourceTypeDto>();
        // The edit view model reuses the same create/update DTO as the create flow.
        CreateMap<WarehouseAreaResourceTypeDto, EditWarehouseAreaResourceTypeViewModel>();
        CreateMap<EditWarehouseAreaResourceTypeViewModel, CreateUpdateWarehouseAreaResourceTypeDto>();
        CreateMap<WarehouseAreaResourceRecordDto, CreateEditWarehouseAreaResourceRecordViewModel>();
        CreateMap<CreateEditWarehouseAreaResourceRecordViewModel, CreateUpdateWarehouseAreaResourceRecordDto>();
    }
}
