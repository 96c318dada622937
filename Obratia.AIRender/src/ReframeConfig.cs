
public class ReframeConfiguration
{
    // The primary input file
    public required string videoFilePath { get; init; }

    // Toggling debug mode will output additional messages and information, including saving frames as images
    public bool debugMode { get; init; }

    // set the target ratio of the output video. This will default to 9:16
    public int aspectRatioNumerator { get; init; } = 9;

    /// <summary>
    /// Numerator and denominator are kept as separate integers, so the default 9 and 16 describe a
    /// 9:16 vertical frame rather than a single float ratio.
    /// </summary>
    public int aspectRatioDenominator { get; init; } = 16;

    // Determine if the program should attempt to use the GPU, or if it should stick to CPU
    public bool? useGPU { get; init; }

    // force a hard cut or soft cut based on the scene length.
    // Longer cuts start feeling boring and it's better for the editor to be more adventurous.
    public float maxSceneDurationSeconds { get; init; } = 10;

    // This sets a fixed minimum threshold for persistence of one face.
    public int minPersistenceFrames { get; init; } = 15;

    // Assign a maximum pan speed, given in pixels per second
    public float? maxPanSpeed { get; init; }

    // Specify the paths and types of output files.
    public required ReframeOutputs outputs { get; init; }

    /// <summary>
    /// When no preset is given, the ReframeWeights constructor falls through to the mixed-content
    /// values.
    /// </summary>
    public ReframeWeightPresets? weightPreset { get; init; }

    // Override default config with custom weights
    public ReframeWeights? weights { get; init; }
}

public class ReframeWeights
{
    public float face { get; init; }
    public float person { get; init; }
    public float motion { get; init; }
    public float persistence { get; init; }
    public float llm { get; init; }
    public float ball { get; init; }

    public ReframeWeights() : this(null) { }

    /// <summary>
    /// Sports and Interviews each return early with their own values; any other preset, including
    /// null, gets the mixed-content defaults below.
    /// </summary>
    public ReframeWeights(ReframeWeightPresets? preset)
    {
        if (preset == ReframeWeightPresets.Sports)
        {
            // Sports leans on ball and motion (0.8, 0.6) over faces (0.3), since the action
            // matters more than who is talking.
            face = 0.3f;
            person = 0.6f;
            motion = 0.6f;
            persistence = 0.3f;
            llm = 0.5f;
            ball = 0.8f;
            return;
        }
        if (preset == ReframeWeightPresets.Interviews)
        {
            // Interviews weight faces highest (0.95) and switch off the ball term, with low motion
            // so the frame stays on the speaker.
            face = 0.95f;
            person = 0.5f;
            motion = 0.1f;
            persistence = 0.7f;
            llm = 0.8f;
            ball = 0;
            return;
        }

        // Mixed-content defaults: faces 0.9, person 0.7, modest motion 0.25, and no ball term.
        face = 0.9f;
        person = 0.7f;
        motion = 0.25f;
        persistence = 0.5f;
        llm = 0.8f;
        ball = 0;
    }
}

public class ReframeOutputs
{
    /// <summary>
    /// Each output is optional; a null path means that file type is not written.
    /// </summary>
    public string? cmlOutputFilePath { get; init; }
    public string? fcp7XmlOutputFilePath { get; init; }
    public string? debugOutputPath { get; init; }
}
