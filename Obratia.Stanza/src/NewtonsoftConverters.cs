using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Obratia.Stanza;

/// <summary>
/// The Newtonsoft converters shared by the SignalR hub protocol and the MVC JSON formatter, so hubs and
/// controllers write the same shapes.
/// </summary>
public static class NewtonsoftConverters
{
    public static IReadOnlyList<JsonConverter> AllConverters { get; } = new List<JsonConverter>
    {
        new StringEnumConverter()
    };
}
