using System.ComponentModel;
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Obratia.Stanza.Ttml;

/// <summary>
/// The id of a caption paragraph: a 32-bit number written in the TTML "id" attribute as 6
/// characters of unpadded base64 (its 4 bytes, little-endian). Older documents carry GUIDs, which
/// fold into the same form. Sent to clients as that string.
/// </summary>
[TypeConverter(typeof(ParagraphIdTypeConverter))]
[Newtonsoft.Json.JsonConverter(typeof(ParagraphIdNewtonsoftConverter))]
[JsonConverter(typeof(ParagraphIdJsonConverter))]
public readonly struct ParagraphId : IEquatable<ParagraphId>
{
    public ParagraphId(uint value)
    {
        Value = value;
    }

    public uint Value { get; }

    public static ParagraphId New() => new(Random.Shared.NextUint32());

    /// <summary>Reads the 6-character form (as ToString writes it); anything else throws FormatException.</summary>
    public static ParagraphId Parse(string text)
    {
        if (!TryParse(text, out var id))
        {
            throw new FormatException($"'{text}' is not a paragraph id.");
        }

        return id;
    }

    public static bool TryParse(string? text, out ParagraphId id)
    {
        id = default;
        if (text is not { Length: 6 })
        {
            return false;
        }

        Span<byte> bytes = stackalloc byte[4];
        if (!Convert.TryFromBase64String(text + "==", bytes, out int written) || written != 4)
        {
            return false;
        }

        // Only the canonical form (its spare low bits zero), so the id writes back as it was read.
        var parsed = new ParagraphId(BitConverter.ToUInt32(bytes));
        if (parsed.ToString() != text)
        {
            return false;
        }

        id = parsed;
        return true;
    }

    public override string ToString() => Convert.ToBase64String(BitConverter.GetBytes(Value))[..6];

    public bool Equals(ParagraphId other) => Value == other.Value;

    public override bool Equals(object? obj) => obj is ParagraphId other && Equals(other);

    public override int GetHashCode() => Value.GetHashCode();

    public static bool operator ==(ParagraphId left, ParagraphId right) => left.Equals(right);

    public static bool operator !=(ParagraphId left, ParagraphId right) => !left.Equals(right);

    public static explicit operator ParagraphId(string text) => Parse(text);

    public static explicit operator string(ParagraphId id) => id.ToString();

    public static explicit operator ParagraphId(uint value) => new(value);

    /// <summary>The four 32-bit words of the GUID folded together, so a GUID always gives the same id.</summary>
    public static explicit operator ParagraphId(Guid guid)
    {
        Span<byte> bytes = stackalloc byte[16];
        guid.TryWriteBytes(bytes);
        uint value = BitConverter.ToUInt32(bytes[..4]) ^ BitConverter.ToUInt32(bytes[4..8]) ^
                     BitConverter.ToUInt32(bytes[8..12]) ^ BitConverter.ToUInt32(bytes[12..]);
        return new ParagraphId(value);
    }
}

/// <summary>Route and query values (and model binding generally) arrive as the 6-character form.</summary>
public class ParagraphIdTypeConverter : TypeConverter
{
    public override bool CanConvertFrom(ITypeDescriptorContext? context, Type sourceType) =>
        sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);

    public override object? ConvertFrom(ITypeDescriptorContext? context, CultureInfo? culture, object value) =>
        value is string text ? ParagraphId.Parse(text) : base.ConvertFrom(context, culture, value);

    public override object? ConvertTo(ITypeDescriptorContext? context, CultureInfo? culture, object? value, Type destinationType) =>
        destinationType == typeof(string) && value is ParagraphId id ? id.ToString() : base.ConvertTo(context, culture, value, destinationType);
}

public class ParagraphIdNewtonsoftConverter : Newtonsoft.Json.JsonConverter
{
    public override bool CanConvert(Type objectType) => objectType == typeof(ParagraphId) || objectType == typeof(ParagraphId?);

    public override object? ReadJson(Newtonsoft.Json.JsonReader reader, Type objectType, object? existingValue, Newtonsoft.Json.JsonSerializer serializer)
    {
        if (reader.TokenType == Newtonsoft.Json.JsonToken.Null)
        {
            return objectType == typeof(ParagraphId?) ? null : default(ParagraphId);
        }

        return ParagraphId.Parse((string)reader.Value!);
    }

    public override void WriteJson(Newtonsoft.Json.JsonWriter writer, object? value, Newtonsoft.Json.JsonSerializer serializer)
    {
        if (value is ParagraphId id)
        {
            writer.WriteValue(id.ToString());
        }
        else
        {
            writer.WriteNull();
        }
    }
}

public class ParagraphIdJsonConverter : JsonConverter<ParagraphId>
{
    public override ParagraphId Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) =>
        ParagraphId.Parse(reader.GetString()!);

    public override void Write(Utf8JsonWriter writer, ParagraphId value, JsonSerializerOptions options) =>
        writer.WriteStringValue(value.ToString());
}
