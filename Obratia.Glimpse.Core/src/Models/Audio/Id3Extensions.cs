/*
 * Helpers that attach ID3 user-text frames to subtitle samples, plus JSON options that use
 * camelCase names and write NaN and the infinities as strings.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using Obratia.Dib;

namespace Obratia.Glimpse.Core.Models.Audio;

internal static class Id3Extensions
{
    /// <summary>
    /// Write-only converter: JSON has no number form for NaN or the infinities, so those are
    /// written as strings. Read throws, so these options cannot deserialize floats.
    /// </summary>
    private class FloatStringConverter : JsonConverter<float>
    {
        public override float Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            throw new NotSupportedException();
        }

        public override void Write(Utf8JsonWriter writer, float value, JsonSerializerOptions options)
        {
            if (Single.IsNaN(value))
            {
                writer.WriteStringValue("NaN");
            }
            else if (Single.IsNegativeInfinity(value))
            {
                writer.WriteStringValue("-Infinity");
            }
            else if (Single.IsPositiveInfinity(value))
            {
                writer.WriteStringValue("Infinity");
            }
            else
            {
                writer.WriteNumberValue(value);
            }
        }
    }

    public static readonly JsonSerializerOptions JsonSerializerOptions = new()
    {
        PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
        Converters = { new FloatStringConverter() }
    };

    /// <summary>
    /// Adds one user-text frame whose description is the identifier and whose value is the text,
    /// calling Check on each native call's result.
    /// </summary>
    public static void AddId3Frame(CId3Tag id3Tag, string identifier, string value)
    {
        using var id3UserTextFrame = new CId3UserTextFrame();

        using var id3Identifier = new CId3Text(identifier);
        id3UserTextFrame.SetDescription(id3Identifier).Check();

        using var id3Value = new CId3Text(value);
        id3UserTextFrame.SetValue(id3Value).Check();

        id3Tag.AddFrame(id3UserTextFrame).Check();
    }

    /// <summary>
    /// Wraps a single-frame ID3 tag, offset by ptsOffset, in muxer metadata and sets it on the
    /// sample. It returns the same sample for chaining, and the wrappers created here are disposed
    /// when the method returns.
    /// </summary>
    public static CSubtitleSample AddId3Metadata(CSubtitleSample sample, string identifier, string value, long ptsOffset)
    {
        using var muxerMetadata = new CMetadata();

        using var id3 = new CId3Metadata();
        id3.SetDisplayOrder(true).Check();
        id3.SetOffset(ptsOffset).Check();

        using var id3Tag = new CId3Tag();
        id3.SetTag(id3Tag).Check();
        AddId3Frame(id3Tag, identifier, value);

        muxerMetadata.AddElement(id3).Check();
        sample.SetMetadata(muxerMetadata).Check();

        return sample;
    }
}
