namespace Obratia.Glimpse.Core;

/// <summary>
/// A resolved media path: Path is what the readers open, OriginalPath is the path as the caller
/// gave it (with its alias), so models and notifications can be keyed by it.
/// </summary>
public abstract record GlimPath(string Path, string OriginalPath);

/// <summary>
/// An object in an S3 bucket; Path is the key with a leading '/'.
/// </summary>
public record S3Path : PreloadablePath
{
    public S3Path(string path, string originalPath, string bucket, string accessKey, string secretAccessKey, string region)
        : base(path, originalPath)
    {
        Bucket = bucket;
        AccessKey = accessKey;
        SecretAccessKey = secretAccessKey;
        Region = region;
    }

    public string Bucket { get; }
    public string AccessKey { get; }
    public string SecretAccessKey { get; }
    public string Region { get; }
}

/// <summary>
/// An object in a bucket of an S3-compatible server at ServerUrl; Path is the key with a leading '/'.
/// </summary>
public record GenericS3Path : PreloadablePath
{
    public GenericS3Path(string path, string originalPath, string bucket, string accessKey, string secretAccessKey, string serverUrl)
        : base(path, originalPath)
    {
        Bucket = bucket;
        AccessKey = accessKey;
        SecretAccessKey = secretAccessKey;
        ServerUrl = serverUrl;
    }

    public string Bucket { get; }
    public string AccessKey { get; }
    public string SecretAccessKey { get; }
    public string ServerUrl { get; }
}

/// <summary>
/// An object in a Google Cloud Storage bucket; ConnectionString is the credential file.
/// </summary>
public record GoogleCloudPath : PreloadablePath
{
    public GoogleCloudPath(string path, string originalPath, string bucket, string connectionString)
        : base(path, originalPath)
    {
        Bucket = bucket;
        ConnectionString = connectionString;
    }

    public string Bucket { get; }
    public string ConnectionString { get; }
}

/// <summary>
/// A blob in an Azure Blob Storage container.
/// </summary>
public record AzurePath : PreloadablePath
{
    public AzurePath(string path, string originalPath, string container, string connectionString)
        : base(path, originalPath)
    {
        Container = container;
        ConnectionString = connectionString;
    }

    public string Container { get; }
    public string ConnectionString { get; }
}
