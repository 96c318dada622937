using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Obratia.Glimpse.Locations.Aliases;
using Obratia.Stanza.Appsettings.Dto;

namespace Obratia.Stanza;

/// <summary>
/// Reads an alias DTO from the alias JSON clients send, whose "type" is the alias kind's name (as
/// <see cref="Obratia.Glimpse.Locations.AliasConverter"/> reads full aliases).
/// </summary>
public class AliasDtoConverter : JsonConverter
{
    public override bool CanWrite => false;

    public override bool CanConvert(Type objectType) => objectType == typeof(AliasDto);

    public override object ReadJson(JsonReader reader, Type objectType, object? existingValue, JsonSerializer serializer)
    {
        var jsonObject = JObject.Load(reader);
        var type = jsonObject.GetValue("type", StringComparison.OrdinalIgnoreCase);
        jsonObject.Remove("type");
        jsonObject.Remove("Type");
        var dto = new AliasDto();
        serializer.Populate(jsonObject.CreateReader(), dto);
        if (type != null)
        {
            dto.Type = type.Type == JTokenType.Integer
                ? (AliasType)type.Value<int>()
                : Enum.Parse<AliasType>(type.Value<string>(), true);
        }

        return dto;
    }

    public override void WriteJson(JsonWriter writer, object? value, JsonSerializer serializer)
    {
        throw new NotSupportedException();
    }
}
