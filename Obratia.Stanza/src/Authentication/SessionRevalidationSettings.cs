/*
 * Binds the SessionRevalidation configuration section, falling back to default values when the
 * configuration or the section is absent. Exposes each count as a TimeSpan clamped to at least one
 * unit.
 */
using Microsoft.Extensions.Configuration;
using Obratia.Stanza.Authentication;

namespace Obratia.Stanza.Authentication;

public sealed class SessionRevalidationSettings
{
    public const string SectionName = "SessionRevalidation";

    public bool Enabled { get; set; } = true;

    public int IntervalMinutes { get; set; } = 5;

    public int RetryMinutes { get; set; } = 1;

    public int GraceHours { get; set; } = 8;

    /// <summary>
    /// A zero or negative value becomes one unit; for example, IntervalMinutes 0 gives one minute.
    /// </summary>
    public TimeSpan Interval => TimeSpan.FromMinutes(Math.Max(1, IntervalMinutes));

    public TimeSpan Retry => TimeSpan.FromMinutes(Math.Max(1, RetryMinutes));

    public TimeSpan Grace => TimeSpan.FromHours(Math.Max(1, GraceHours));

    public static SessionRevalidationSettings From(IConfiguration? configuration)
    {
        return configuration?.GetSection(SectionName).Get<SessionRevalidationSettings>()
               ?? new SessionRevalidationSettings();
    }
}
