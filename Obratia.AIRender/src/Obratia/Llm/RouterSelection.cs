namespace Obratia.Llm;

/// <summary>
/// Which router serves the models a job shares (allowModelSharing with a sharedRouterPort): the V2
/// router, ts-llm-router, which leases LLM, STT and embedder instances per job, is the default;
/// the setting ZOIDBERG_ROUTER=v1 selects llama-server's own router for LLMs
/// (SharedLlamaServerClient) and leaves STT and embedders with the job.
/// </summary>
public static class RouterSelection
{
    public const string Setting = "ZOIDBERG_ROUTER";

    public static bool UseV2 =>
        !string.Equals(Environment.GetEnvironmentVariable(Setting), "v1", StringComparison.OrdinalIgnoreCase);
}

/// <summary>Whether a shared job's Whisper instance is leased from the V2 router.</summary>
public static class SttRouterSelection
{
    public static bool UseRouter => RouterSelection.UseV2;
}

/// <summary>Whether a shared job's speaker embedder is leased from the V2 router.</summary>
public static class OnnxRouterSelection
{
    public static bool UseRouter => RouterSelection.UseV2;
}
