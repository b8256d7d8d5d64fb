/*
 * Menu item names are built on the shared Prefix, so each one is a dotted string such as
 * "Warehouse.WarehouseArea". The menu contributor also uses these names as permission names.
 */
namespace Zalvotia.Ics.Warehouse.Web.Menus
{
    public class WarehouseMenus
    {
        public const string Prefix = "Warehouse";
        public const string WarehouseArea = Prefix +".WarehouseArea";
        public const string WarehouseResourceType = Prefix + ".WarehouseResourceType";
        public const string WarehouseResource = Prefix + ".WarehouseResource";
        public const string WarehouseAreaResourceType = Prefix + ".WarehouseAreaResourceType";
        public const string WarehouseAreaResourceRecord = Prefix + ".WarehouseAreaResourceRecord";
    }
}
