/*
 * Two statuses, In (0) and Out (1), numbered by declaration order.
 */
namespace Zalvotia.Ics.Warehouse.Enums;

public enum AreaStatus
{
    In,
    Out
}
