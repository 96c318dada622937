/// <summary>
/// Holds immutable settings for a filtration step, with per-model presets picked by ForModel; as a
/// readonly record struct, two configs are equal when all six fields match.
/// </summary>
public readonly record struct SmartFiltrationConfig(
    float MinRelDrop = 0.1f,
    float MinKneedleStrength = 0.1f,
    float MinTopScore = 0.0f,
    float KTemporal = 2.0f,
    int MinSegment = 3,
    int MaxDepth = 3)
{
    public static SmartFiltrationConfig Default => new();

    public static SmartFiltrationConfig ForModel(string modelName)
    {
        // The match is exact and case-sensitive, so only "embnl3_1b_q4" gets MinTopScore 0.45. Any
        // other name, null included, falls to the discard arm and gets 0.55.
        return modelName switch
        {
            "embnl3_1b_q4" => new SmartFiltrationConfig(
                MinRelDrop: 0.1f,
                MinKneedleStrength: 0.1f,
                MinTopScore: 0.45f,
                KTemporal: 2.0f,
                MinSegment: 3,
                MaxDepth: 3
            ),

            _ => new SmartFiltrationConfig(
                MinRelDrop: 0.1f,
                MinKneedleStrength: 0.1f,
                MinTopScore: 0.55f,
                KTemporal: 2.0f,
                MinSegment: 3,
                MaxDepth: 3
            )
        };
    }
}

public readonly record struct WhisperWord(double Start, double End, string Text);

public readonly record struct FinalSpan(double Start, double End, int Original, int Final);
