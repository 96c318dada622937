/*
 * Two-valued outcome: Success is the default value zero and Failure is one.
 */
namespace Obratia.Glimpse.Core;

public enum ResultKind
{
    Success,
    Failure
}
