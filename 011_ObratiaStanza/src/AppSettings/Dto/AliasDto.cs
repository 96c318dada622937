using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Obratia.Glimpse.Locations.Aliases;

namespace Obratia.Stanza.Appsettings.Dto;

/// <summary>
/// A location alias as clients see and edit it: the fields every kind of alias has, without its
/// credentials. A partial edit changes the name, visibility and caching of the stored alias.
/// </summary>
public class AliasDto
{
    public Guid Id { get; set; }
    public string? Name { get; set; }
    public string? Path { get; set; }
    public AliasType Type { get; set; }
    public bool Hidden { get; set; }
    public bool BackgroundCaching { get; set; }
    public int CacheExpiration { get; set; }

    public static AliasDto FromAlias(Alias alias) => new()
    {
        Id = alias.Id,
        Name = alias.Name,
        Path = alias.Path,
        Type = alias.Type,
        Hidden = alias.Hidden,
        BackgroundCaching = alias.BackgroundCaching,
        CacheExpiration = alias.CacheExpiration
    };

    /// <summary>
    /// Applies the editable fields to a stored alias.
    /// </summary>
    public void ApplyTo(Alias alias)
    {
        alias.Name = Name;
        alias.Hidden = Hidden;
        alias.BackgroundCaching = BackgroundCaching;
        alias.CacheExpiration = CacheExpiration;
    }
}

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
