/*
 * Numbers the kinds of storage an alias can point to, as byte values from 0 to 7.
 */
namespace Obratia.Glimpse.Locations.Aliases
{
    public enum AliasType : byte
    {
        Physical = 0,
        Network = 1,
        S3Bucket = 2,
        GoogleCloudBucket = 3,
        AzureContainer = 4,
        WebDav = 5,
        Http = 6,
        GenericS3 = 7
    };
}
