/*
 * Variant of an S3 bucket alias that keeps its credentials only as encrypted strings. The private
 * AccessKey and SecretAccessKey properties hold no value of their own: setting one encrypts into
 * the matching Encrypted property, and reading one decrypts it, with null, empty or whitespace
 * stored and returned as null. ToS3BucketAlias and FromS3BucketAlias copy every other field
 * unchanged, and inside this class the credential assignments go through these private properties,
 * so conversion decrypts on the way out and encrypts on the way in.
 */
using Obratia.Glimpse.Core.Extensions;

namespace Obratia.Glimpse.Locations.Aliases
{
    public class S3BucketAliasEncrypted : S3BucketAlias
    {
         private string AccessKey
        {
            get => string.IsNullOrWhiteSpace(this.AccessKeyEncrypted) ? null : this.AccessKeyEncrypted.Decrypt();
            set => this.AccessKeyEncrypted = string.IsNullOrWhiteSpace(value) ? null : value.Encrypt();
        }

        public string AccessKeyEncrypted { get; set; }

       private string SecretAccessKey
        {
            get => string.IsNullOrWhiteSpace(this.SecretAccessKeyEncrypted) ? null : this.SecretAccessKeyEncrypted.Decrypt();
            set => this.SecretAccessKeyEncrypted = string.IsNullOrWhiteSpace(value) ? null : value.Encrypt();
        }

        public string SecretAccessKeyEncrypted { get; set; }

        /// <summary>
        /// Reads the credentials through the private properties, so the returned alias carries
        /// decrypted values.
        /// </summary>
        public static S3BucketAlias ToS3BucketAlias (S3BucketAliasEncrypted s3BucketAliasEncrypted)
        {
            return new S3BucketAlias
            {
                Id = s3BucketAliasEncrypted.Id,
                Name = s3BucketAliasEncrypted.Name,
                Path = s3BucketAliasEncrypted.Path,
                Delimiter = s3BucketAliasEncrypted.Delimiter,
                Bucket = s3BucketAliasEncrypted.Bucket,
                Region = s3BucketAliasEncrypted.Region,
                AccessKey = s3BucketAliasEncrypted.AccessKey,
                SecretAccessKey = s3BucketAliasEncrypted.SecretAccessKey,
                Hidden = s3BucketAliasEncrypted.Hidden,
                CacheExpiration = s3BucketAliasEncrypted.CacheExpiration,
                BackgroundCaching = s3BucketAliasEncrypted.BackgroundCaching
            };
        }

        public static S3BucketAliasEncrypted FromS3BucketAlias(S3BucketAlias s3BucketAlias)
        {
            // A null alias converts to null; otherwise the credential assignments encrypt through
            // the private setters.
            return s3BucketAlias == null ? null : new S3BucketAliasEncrypted
            {
                Id = s3BucketAlias.Id,
                Name = s3BucketAlias.Name,
                Path = s3BucketAlias.Path,
                Delimiter = s3BucketAlias.Delimiter,
                Bucket = s3BucketAlias.Bucket,
                Region = s3BucketAlias.Region,
                AccessKey = s3BucketAlias.AccessKey,
                SecretAccessKey = s3BucketAlias.SecretAccessKey,
                Hidden = s3BucketAlias.Hidden,
                CacheExpiration = s3BucketAlias.CacheExpiration,
                BackgroundCaching = s3BucketAlias.BackgroundCaching
            };
        }
    }
}
