/*
 * Reads the JSON that nodes exchange for the abstract operation DTO and operation result types,
 * and does not take part in writing them. ReadJson buffers the object, checks its Type property
 * through Is, picks a concrete class, and then lets the serializer fill a new instance of that
 * class from the buffered JSON.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Obratia.Stanza.LongRunningOperations.Operations;
using Obratia.Stanza.SignalR.Dto;

namespace Obratia.Stanza.LongRunningOperations;

/// <summary>
/// Reads the abstract operation DTOs and operation results nodes send each other as the concrete
/// classes their Type names.
/// </summary>
public class OperationConverter : JsonConverter
{
    /// <summary>
    /// Because CanWrite is false, Json.NET writes these types without this converter, so the
    /// serializer never calls WriteJson.
    /// </summary>
    public override bool CanWrite => false;

    public override bool CanConvert(Type objectType)
        => objectType == typeof(SpecificOperationDto) || objectType == typeof(OperationResult);

    public override object? ReadJson(JsonReader reader, Type objectType, object? existingValue, JsonSerializer serializer)
    {
        if (reader.TokenType == JsonToken.Null)
        {
            return null;
        }

        // Loading the whole object first finds Type wherever it sits among the properties;
        // Populate then reads the same buffered JObject a second time.
        var json = JObject.Load(reader);
        var type = json.GetValue("Type", StringComparison.OrdinalIgnoreCase);
        Type concrete;
        if (objectType == typeof(OperationResult))
        {
            // A result whose Type is not NonExport becomes an ExportOperationResult, and so does a
            // result with no Type property at all.
            concrete = Is(type, OperationResultType.NonExport) ? typeof(NonExportOperationResult) : typeof(ExportOperationResult);
        }
        else if (Is(type, OperationType.ExportTtml))
        {
            concrete = typeof(ExportTtmlDto);
        }
        else
        {
            throw new JsonSerializationException($"Operations of type {type} are not sent between nodes.");
        }

        // Activator.CreateInstance needs the chosen class to have a public parameterless
        // constructor.
        var value = Activator.CreateInstance(concrete)!;
        serializer.Populate(json.CreateReader(), value);
        return value;
    }

    /// <summary>
    /// An enum value is sent by name or by number.
    /// </summary>
    private static bool Is<T>(JToken? token, T value) where T : struct, Enum
    {
        // A missing token gives a null Type and falls through to false; either the enum's integer
        // value or its name in any case, such as "nonexport", matches
        // OperationResultType.NonExport.
        return token?.Type switch
        {
            JTokenType.Integer => token.Value<int>() == Convert.ToInt32(value),
            JTokenType.String => string.Equals(token.Value<string>(), value.ToString(), StringComparison.OrdinalIgnoreCase),
            _ => false,
        };
    }

    public override void WriteJson(JsonWriter writer, object? value, JsonSerializer serializer)
        => throw new NotSupportedException();
}
