/*
 * Reads alias JSON into the right concrete class: the object's "type" field picks which alias
 * subclass the whole object is deserialized as. Writing is switched off, so the converter only
 * works when reading.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using Obratia.Glimpse.Locations.Aliases;


namespace Obratia.Glimpse.Locations;

public class AliasConverter : JsonConverter
{
    public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
    {
        throw new NotSupportedException();
    }

    public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
    {
        var jsonObject = JObject.Load(reader);
        var typ = jsonObject["type"].Value<string>();
        // Parsing ignores case, so "s3bucket" becomes AliasType.S3Bucket and the object is read as
        // S3BucketAlias. A name that matches no member throws ArgumentException before the switch
        // runs.
        var aliasType = System.Enum.Parse<AliasType>(typ, true);

        return aliasType switch
        {
            AliasType.Physical => jsonObject.ToObject<PhysicalAlias>(serializer),
            AliasType.Network => jsonObject.ToObject<NetworkAlias>(serializer),
            AliasType.S3Bucket => jsonObject.ToObject<S3BucketAlias>(serializer),
            AliasType.GoogleCloudBucket => jsonObject.ToObject<GoogleCloudBucketAlias>(serializer),
            AliasType.AzureContainer => jsonObject.ToObject<AzureContainerAlias>(serializer),
            AliasType.WebDav => jsonObject.ToObject<WebDAVAlias>(serializer),
            AliasType.GenericS3 => jsonObject.ToObject<GenericS3Alias>(serializer),
            _ => throw new ArgumentOutOfRangeException(nameof(aliasType), aliasType, $"Failed to convert {nameof(Aliases.Alias)} of unknown type: {aliasType}.")
        };
    }

    public override bool CanWrite { get => false; }

    /// <summary>
    /// Only the exact Alias type matches. The ToObject calls for concrete subclasses reuse this
    /// serializer, and this check keeps them from re-entering this converter.
    /// </summary>
    public override bool CanConvert(Type objectType)
    {
        return objectType == typeof(Alias);
    }
}
