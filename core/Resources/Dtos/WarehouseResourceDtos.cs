/*
 * Read and create/update shapes for resource types and resources; a resource names its type by
 * ResourceTypeId, and only the read shapes carry an Id. WarehouseApplicationAutoMapperProfile maps
 * them to and from the entities by property name.
 */
namespace Zalvotia.Ics.Warehouse.Resources.Dtos;

public class WarehouseResourceTypeDto : EntityDto<Guid>
{
    public string Code { get; set; }
    public string Name { get; set; }
    public string ImageUrl { get; set; }
    public string Remark { get; set; }
}

public class CreateUpdateWarehouseResourceTypeDto
{
    public string Code { get; set; }
    public string Name { get; set; }
    public string ImageUrl { get; set; }
    public string Remark { get; set; }
}

public class WarehouseResourceDto : EntityDto<Guid>
{
    public Guid ResourceTypeId { get; set; }
    public string Code { get; set; }
    public string Name { get; set; }
    public string ImageUrl { get; set; }
    public string Remark { get; set; }
}

public class CreateUpdateWarehouseResourceDto
{
    public Guid ResourceTypeId { get; set; }
    public string Code { get; set; }
    public string Name { get; set; }
    public string ImageUrl { get; set; }
    public string Remark { get; set; }
}
