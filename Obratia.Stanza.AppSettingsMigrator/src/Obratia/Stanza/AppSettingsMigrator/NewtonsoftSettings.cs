using Newtonsoft.Json;

namespace Obratia.Stanza.AppSettingsMigrator;

/// <summary>
/// How the settings files are written: indented, with unset (null) members left out, and enums as
/// their numbers, which is what the server's configuration binding reads.
/// </summary>
public static class NewtonsoftSettings
{
    public static Formatting NewtonsoftFormatting => Formatting.Indented;

    public static JsonSerializerSettings NewtonsoftJsonSerializerSettings { get; } = new()
    {
        Formatting = Formatting.Indented,
        NullValueHandling = NullValueHandling.Ignore
    };

    public static JsonSerializer NewtonsoftJsonSerializer { get; } = JsonSerializer.Create(NewtonsoftJsonSerializerSettings);
}
