/*
 * Names the distinct reasons a request or session can be refused.
 */
namespace Obratia.Glimpse.Controllers;

public enum ForbiddanceReason
{
    NotLicensed,
    Unauthorized,
    SessionLimitReached,
    AdminRemoved
}
