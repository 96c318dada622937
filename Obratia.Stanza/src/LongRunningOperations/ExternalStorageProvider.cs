/*
 * Turns a GlimPath into something a consumer can open: a pre-signed URL, a local temp copy of a
 * remote object, or the path string unchanged, plus a flag that is true only for temp copies
 * written here. For media, both S3 kinds become pre-signed URLs, while Google and Azure objects
 * are downloaded. For sidecar files, every remote kind is downloaded, HTTP included. Each download
 * follows the same steps: choose a random temp name that keeps the source extension, buffer the
 * whole object in a MemoryStream, write it to disk and return the path. Nothing here deletes those
 * files.
 */
using Amazon;
using Amazon.S3;
using Amazon.S3.Model;
using Azure.Storage.Blobs;
using Google.Cloud.Storage.V1;
using Obratia.Glimpse.Core;

namespace Obratia.Stanza.LongRunningOperations;

public static class ExternalStorageProvider
{
    /// <summary>
    /// One client, shared by ReadAllBytesAsync and GetHttpTempFilePath across all calls; it is
    /// never disposed or reconfigured here.
    /// </summary>
    private static HttpClient _client = new();

    /// <summary>
    /// EscapeDataString percent-encodes every reserved character, including '/', and the Replace
    /// turns encoded slashes back, so each segment is escaped but the path structure stays; "a
    /// b/c?.mp4" becomes "a%20b/c%3F.mp4".
    /// </summary>
    public static string EscapeUrlPath(string url)
    {
        var escaped = System.Uri.EscapeDataString(url);
        var corrected = escaped.Replace("%2F", "/");
        return corrected;
    }

    /// <summary>
    /// Only the two S3 kinds avoid a download, because a signed URL can be handed on directly. A
    /// null path throws, and any other GlimPath type falls through to its Path string with the flag
    /// false.
    /// </summary>
    public static async Task<(string Path, bool IsTempPath)> GetMediaPath(GlimPath? mediaPath)
    {
        return mediaPath switch
        {
            S3Path s3Path =>
                (GetPresignedUrl(s3Path), false),

            GenericS3Path genericS3Path =>
                (GetPresignedUrl(genericS3Path), false),

            GoogleCloudPath googleCloudPath =>
                (await GetTempFileFromExternalStorage(googleCloudPath), true),

            AzurePath azurePath =>
                (await GetTempFileFromExternalStorage(azurePath), true),

            null =>
                throw new Exception("Cannot create path or pre-signed url"),

            _ =>
                (mediaPath.Path, false)
        };
    }

    /// <summary>
    /// Unlike GetMediaPath, every remote kind, HTTP included, is copied to a local temp file, so
    /// the flag is true for all of them. The null arm throws, and other types fall through to their
    /// Path string unchanged.
    /// </summary>
    public static async Task<(string Path, bool IsTempPath)> GetSidecarPath(GlimPath sidecarPath)
    {
        return sidecarPath switch
        {
            S3Path s3Path =>
                (await GetAwsS3TempFilePath(s3Path), true),

            GenericS3Path genericS3Path =>
                (await GetGenericS3TempFilePath(genericS3Path), true),

            GoogleCloudPath googleCloudPath =>
                (await GetTempFileFromExternalStorage(googleCloudPath), true),

            AzurePath azurePath =>
                (await GetTempFileFromExternalStorage(azurePath), true),

            HttpPath httpPath =>
                (await GetHttpTempFilePath(httpPath), true),

            null =>
                throw new Exception("Cannot create path for subtitle file"),

            _ =>
                (sidecarPath.Path, false)
        };
    }

    /// <summary>
    /// Only the part before the first '?' or '#' is inspected, so "/subs/en.vtt?sig=x" yields
    /// ".vtt". GetRandomFileName comes with its own random extension, which ChangeExtension
    /// replaces. When the source has none, that random name is kept as is. Only a name is produced;
    /// no file is created.
    /// </summary>
    private static string GetTempFilePathFor(GlimPath path)
    {
        var extension = Path.GetExtension(path.Path.Split('?', '#')[0]);
        var localFileName = Path.GetRandomFileName();
        return Path.Combine(Path.GetTempPath(),
            string.IsNullOrEmpty(extension) ? localFileName : Path.ChangeExtension(localFileName, extension));
    }

    public static bool IsUrl(string? mediaPath)
    {
        return mediaPath is
               {
                   Length: > 0
               }
               && (
                   mediaPath.StartsWith("http://") ||
                   mediaPath.StartsWith("https://")
               );
    }

    /// <summary>
    /// URLs are fetched with a GET through the shared client; anything else is read as a local file
    /// path.
    /// </summary>
    public static async Task<byte[]> ReadAllBytesAsync(string? mediaPath)
    {
        return IsUrl(mediaPath)
            ? await _client.GetByteArrayAsync(mediaPath)
            : await File.ReadAllBytesAsync(mediaPath);
    }


    // Pre-signed URLs can't be used for Google Cloud media analysis because
    // FFprobe only accepts GS/S3 URIs: https://ffmpeg.org/ffmpeg-all.html#Protocols
    public static string GetPresignedUrl(S3Path s3Path)
    {
        var s3Client = CreateAwsS3Client(s3Path.AccessKey, s3Path.SecretAccessKey, s3Path.Region);
        var getPreSignedUrlRequest = new GetPreSignedUrlRequest
        {
            Key = s3Path.Path[1..], // The path portion of the S3 URL should not start with '/'
            BucketName = s3Path.Bucket,
            Expires = DateTime.Now.AddHours(23) // URL will expire in 23 hours
        };

        return s3Client.GetPreSignedURL(getPreSignedUrlRequest);
    }

    public static string GetPresignedUrl(GenericS3Path gs3Path)
    {
        var s3Client = CreateGenericS3Client(gs3Path.AccessKey, gs3Path.SecretAccessKey, gs3Path.ServerUrl);
        var getPreSignedUrlRequest = new GetPreSignedUrlRequest
        {
            Key = gs3Path.Path[1..], // The path portion of the S3 URL should not start with '/'
            BucketName = gs3Path.Bucket,
            Expires = DateTime.Now.AddHours(23), // URL will expire in 23 hours
            Protocol = gs3Path.ServerUrl.StartsWith("https") ? Protocol.HTTPS : Protocol.HTTP
        };

        return s3Client.GetPreSignedURL(getPreSignedUrlRequest);
    }

    /// <summary>
    /// Accepts only Google and Azure paths and throws InvalidOperationException for anything else.
    /// Both public resolvers reach it only from those two arms.
    /// </summary>
    private static async Task<string> GetTempFileFromExternalStorage(GlimPath path)
    {
        return path switch
        {
            GoogleCloudPath googleCloudPath =>
                await GetGoogleTempFilePath(googleCloudPath),

            AzurePath azurePath => 
                await GetAzureTempFilePath(azurePath),

            _ =>
                throw new InvalidOperationException()
        };
    }

    private static async Task<string> GetGoogleTempFilePath(GoogleCloudPath googleCloudPath)
    {
        var tempFileName = GetTempFilePathFor(googleCloudPath);

        var client = CreateGoogleStorageClient(googleCloudPath.ConnectionString);

        using var memStream = new MemoryStream();

        // Path[1..] drops the leading '/' to get the object name. The whole object is held in
        // memory before the temp file is written.
        await client.DownloadObjectAsync(googleCloudPath.Bucket, googleCloudPath.Path[1..], memStream);
        await File.WriteAllBytesAsync(tempFileName, memStream.ToArray());

        return tempFileName;
    }

    private static StorageClient CreateGoogleStorageClient(string connectionString)
    {
        // The value named connectionString is used as the path to a credentials file; STORAGE_EMULATOR_HOST, when set,
        // points the client at another storage server.
        return new StorageClientBuilder
        {
            Credential = Google.Apis.Auth.OAuth2.GoogleCredential.FromFile(connectionString),
            EmulatorDetection = Google.Api.Gax.EmulatorDetection.EmulatorOrProduction
        }.Build();
    }

    private static async Task<string> GetAzureTempFilePath(AzurePath azurePath)
    {
        var tempFileName = GetTempFilePathFor(azurePath);

        var blobClient = CreateBlobClient(
            azurePath.ConnectionString,
            azurePath.Container,
            azurePath.Path[1..]);

        using var memStream = new MemoryStream();

        // DownloadAsync returns a response whose Content stream is copied into the buffer before
        // anything touches the disk.
        var downloadInfo = await blobClient.DownloadAsync();

        await downloadInfo.Value.Content.CopyToAsync(memStream);
        await File.WriteAllBytesAsync(tempFileName, memStream.ToArray());

        return tempFileName;
    }

    private static BlobClient CreateBlobClient(string connectionString, string container, string blobName)
    {
        return new BlobClient(connectionString, container, blobName);
    }

    private static async Task<string> GetAwsS3TempFilePath(S3Path s3Path)
    {
        var tempFileName = GetTempFilePathFor(s3Path);

        var client = CreateAwsS3Client(s3Path.AccessKey, s3Path.SecretAccessKey, s3Path.Region);

        using var memStream = new MemoryStream();

        // The response stream is copied into memory first, so no temp file exists if
        // GetObjectAsync throws.
        var responseStream = await client.GetObjectAsync(s3Path.Bucket, s3Path.Path[1..]);

        await responseStream.ResponseStream.CopyToAsync(memStream);
        await File.WriteAllBytesAsync(tempFileName, memStream.ToArray());

        return tempFileName;
    }

    /// <summary>
    /// With a null or empty access key, the client is built from the region alone and the AWS SDK
    /// resolves credentials itself. Otherwise the given key pair is used. Region is a system name
    /// such as "eu-west-1".
    /// </summary>
    private static AmazonS3Client CreateAwsS3Client(string accessKey, string secretAccessKey, string region)
    {
        return string.IsNullOrEmpty(accessKey)
            ? new AmazonS3Client(RegionEndpoint.GetBySystemName(region))
            : new AmazonS3Client(accessKey, secretAccessKey, RegionEndpoint.GetBySystemName(region));
    }

    private static async Task<string> GetGenericS3TempFilePath(GenericS3Path genericS3Path)
    {
        var tempFileName = GetTempFilePathFor(genericS3Path);

        var client = CreateGenericS3Client(genericS3Path.AccessKey, genericS3Path.SecretAccessKey, genericS3Path.ServerUrl);

        using var memStream = new MemoryStream();

        var responseStream = await client.GetObjectAsync(genericS3Path.Bucket, genericS3Path.Path[1..]);

        await responseStream.ResponseStream.CopyToAsync(memStream);
        await File.WriteAllBytesAsync(tempFileName, memStream.ToArray());

        return tempFileName;
    }

    private static AmazonS3Client CreateGenericS3Client(string accessKey, string secretAccessKey, string serviceUrl)
    {
        // ServiceURL sends requests to the given server instead of AWS. ForcePathStyle puts the
        // bucket in the URL path (server/bucket/key) rather than in the host name. Unlike
        // CreateAwsS3Client, the key pair is always passed.
        var config = new AmazonS3Config
        {
            ServiceURL = serviceUrl,
            UseHttp = true,
            ForcePathStyle = true
        };
        return new AmazonS3Client(accessKey, secretAccessKey, config);
    }

    private static async Task<string> GetHttpTempFilePath(HttpPath httpPath)
    {
        var tempFileName = GetTempFilePathFor(httpPath);

        using var request = new HttpRequestMessage(HttpMethod.Get, httpPath.Path);

        using var response = await _client.SendAsync(request);
        // A non-success status throws here, before the body is read, so a failed request leaves no
        // temp file.
        response.EnsureSuccessStatusCode();

        await using var responseContent = await response.Content.ReadAsStreamAsync();

        using var memStream = new MemoryStream();

        await responseContent.CopyToAsync(memStream);
        await File.WriteAllBytesAsync(tempFileName, memStream.ToArray());

        return tempFileName;
    }
}
