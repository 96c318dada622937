/*
 * Carries a delta, threshold and score, with the boundary type defaulting to None.
 */
namespace Obratia.AutoFrame.Engine
{
    public record SceneBoundaryResult(float Delta, float Threshold, float Score,
        BoundaryType BoundaryType = BoundaryType.None);
}
