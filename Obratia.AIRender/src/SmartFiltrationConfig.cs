/// <summary>
/// Bundles six tuning values for filtration into one immutable value, plus a lookup that returns a
/// preset per model name; small positional records for timed words and spans sit beside it.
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

    /// <summary>
    /// База знаний: индивидуальные конфигурации фильтров под каждую модель.
    /// </summary>
    public static SmartFiltrationConfig ForModel(string modelName)
    {
        // The two arms differ only in MinTopScore, and every other argument repeats the
        // primary-constructor default. For example, ForModel("other").MinSegment is 3 and its
        // MinTopScore is 0.55.
        return modelName switch
        {
            "embnl3_1b_q4" => new SmartFiltrationConfig(
                MinRelDrop: 0.1f,
                MinKneedleStrength: 0.1f,
                MinTopScore: 0.45f, // Мягкий порог сверху
                KTemporal: 2.0f,
                MinSegment: 3,
                MaxDepth: 3
            ),

            // Остальные модели
            _ => new SmartFiltrationConfig(
                MinRelDrop: 0.1f,
                MinKneedleStrength: 0.1f,
                MinTopScore: 0.55f, // Жесткий порог сверху
                KTemporal: 2.0f,
                MinSegment: 3,
                MaxDepth: 3
            )
        };
    }
}

public readonly record struct WhisperWord(double Start, double End, string Text);

/// <summary>
/// A positional record, so equality compares Start, End, Original and Final together.
/// </summary>
public readonly record struct FinalSpan(double Start, double End, int Original, int Final);
