/*
 * Immutable value holding a start and an end as doubles.
 */
namespace Obratia.Glimpse.Core.Models;

public readonly struct Discontinuity(double start, double end)
{
    public double Start { get; } = start;
    public double End { get; } = end;
}
