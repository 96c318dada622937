/// <summary>
/// One init-only flag, include_usage, defaulting to false unless set.
/// </summary>
public class StreamOptions
{
    public bool include_usage { get; init; }
}
