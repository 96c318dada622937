/*
 * Names the profanity match positions, which Json.NET serializes as camel-case strings, so
 * WholeWord becomes "wholeWord".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;

namespace Obratia.Stanza.Profanity;

[JsonConverter(typeof(StringEnumConverter), typeof(CamelCaseNamingStrategy))]
public enum ProfanityMatchMode
{
    Anywhere,
    WordStart,
    WordEnd,
    WholeWord
}
