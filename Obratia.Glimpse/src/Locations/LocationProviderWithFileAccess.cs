/*
 * Resolves location paths to physical paths and serves existence checks, reads, writes and
 * metadata from the file system. When a file is missing, it falls back to files cached for S3
 * bucket aliases. Aliases live in a concurrent dictionary keyed by alias name. The constructor
 * fills it from the options, authenticating each alias and starting cache preloading for the cloud
 * kinds, and mirrors it as JSON into the memory cache. Most methods translate the path first,
 * answer NotFound when that fails, and report caught exceptions as an Error LocationResult on the
 * right side of the Either instead of throwing.
 */
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Amazon.S3;
using Amazon.S3.Util;
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Models;
using Google.Apis.Storage.v1;
using Google.Cloud.Storage.V1;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Microsoft.Extensions.Primitives;
using Newtonsoft.Json;
using Obratia.Glimpse.Core.AppConfig;
using Obratia.Glimpse.Locations.Aliases;
using Obratia.Glimpse.Util;
using DirectoryInfo = System.IO.DirectoryInfo;
using FileInfo = System.IO.FileInfo;
using Util = Obratia.Glimpse.Util.Util;

namespace Obratia.Glimpse.Locations;

/// <summary>
/// The left side of each Either carries the value. The right side carries NotFound, Error or
/// another LocationResult.
/// </summary>
public interface ILocationProvider {
    Task<IEither<bool, LocationResult>> ExistsAsync(string path, Validator validityValidator = null, string? fileName = null);
    Task<IEither<Stream, LocationResult>> GetStreamAsync(string path);
    Task<IEither<byte[], LocationResult>> GetBytesAsync(string path);
    /// <summary>
    /// chunkSizeBytes matters only when rangeSpan.End is 0. It then sets both the whole-file
    /// threshold and the size of the returned chunk.
    /// </summary>
    Task<IEither<byte[], LocationResult>> GetRangedBytesAsync(string path, RangeSpan rangeSpan, long chunkSizeBytes = 1000000);
    Task<IEither<long, LocationResult>> WriteStreamAsync(string path, Stream stream);
    Task<IEither<long, LocationResult>> WriteBytesAsync(string path, byte[] bytes);
    Task<IEither<long, LocationResult>> WriteRangedBytesAsync(string path, byte[] bytes, RangeSpan rangeSpan);
    Task<IEither<DateTime, LocationResult>> GetLastAccessTimeAsync(string path);
    Task<IEither<LocationProvider.LocationDetails, LocationResult>> GetDetailsAsync(string path);
    ConcurrentDictionary<string, Alias> GetAliases();
    void SetAliases(IEnumerable<Alias> aliases);
    bool TryGetAlias(string path, [MaybeNullWhen(false)] out Alias alias);
    string ToLocationPath(string physicalPath);
    bool TryToPhysicalPath(string locationPath, out string physicalPath);
}

public sealed class LocationProvider : ILocationProvider {
    /// <summary>
    /// The memory-cache key under which SetAliases stores the JSON form of every registered alias.
    /// </summary>
    public const string AliasesKey = "glimpse-aliases";

    /// <summary>
    /// Files with this prefix are staged uploads. WriteBytesAsync moves them over the unprefixed
    /// name, and ExistsAsync reports them as existing when their folder exists.
    /// </summary>
    private const string OverwriteFilePrefix = "gt_temp_upload_";

    /// <summary>
    /// For example, "report.pdf" becomes "gt_temp_upload_report.pdf".
    /// </summary>
    private static string GetOverwriteFileName(string overwriteFile) {
        return OverwriteFilePrefix + overwriteFile;
    }

    private readonly IValidityValidator _validityValidator;
    private readonly ICachePreloader _cachePreloader;
    private readonly IFileCache _fileCache;
    private readonly IPreloadableLocationFactory _preloadableLocationFactory;
    private readonly IS3Cache _s3Cache;
    private readonly IMemoryCache _memoryCache;
    private readonly IOptionsMonitor<ObratiaLocal> _options;
    private readonly ILogger<LocationProvider> _logger;
    /// <summary>
    /// Keyed by alias Name and shared by every method through GetAliases. SetAliases adds or
    /// replaces entries but never removes them.
    /// </summary>
    private readonly ConcurrentDictionary<string, Alias> _aliases = [];

    public LocationProvider(
        IValidityValidator validityValidator,
        ICachePreloader cachePreloader,
        IFileCache fileCache,
        IPreloadableLocationFactory preloadableLocationFactory,
        IS3Cache s3Cache,
        IMemoryCache memoryCache,
        IOptionsMonitor<ObratiaLocal> options,
        ILogger<LocationProvider> logger) {
        _validityValidator = validityValidator;
        _cachePreloader = cachePreloader;
        _fileCache = fileCache;
        _preloadableLocationFactory = preloadableLocationFactory;
        _s3Cache = s3Cache;
        _memoryCache = memoryCache;
        _options = options;
        _logger = logger;

        // Runs in the constructor, so aliases are registered, authenticated and preloading has
        // started before any other method can run.
        LoadAliases();
    }

    /// <summary>
    /// Checks in this order and stops at the first hit: alias root, directory, staged-upload file,
    /// file that passes the validator, and finally the S3 cache. If nothing matches, it returns
    /// false.
    /// </summary>
    public async Task<IEither<bool, LocationResult>> ExistsAsync(string path, Validator? validityValidator = null, string? fileName = null) {
        // A path that cannot be translated returns NotFound rather than false.
        if (!TryToPhysicalPath(path, out var physicalPath)) {
            return Either<bool, LocationResult>.CreateRight(LocationResult.NotFound);
        }

        // Uses exact string equality, so a physical path that differs only by a trailing separator
        // or letter case does not count as an alias root.
        if (GetAliases().Any(_ => _.Value.Path == physicalPath)) {
            try {
                // Check the 'logical' path of alias (i.e. "::Foo" for the root path of "Foo" alias)
                var dirInfo = new DirectoryInfo(path);
                if (dirInfo.Exists) {
                    return Either<bool, LocationResult>.CreateLeft(true);
                }

                // When in a subpath of alias, just check the 'physical' path.
                dirInfo = new DirectoryInfo(physicalPath);
                if (dirInfo.Exists) {
                    return Either<bool, LocationResult>.CreateLeft(true);
                }
            } catch (SmbException) {
                // Multiple aliases with the same physical path can cause the expected DirectoryNotFoundException (when checking non-root dir) to be bypassed in favor of a low-level SmbException (which oddly enough still checks out fine when accessing the root dir).
                // The SmbException may appear on networks paths ("Alias") e.g. persistent shares to the NAS.
                // Exceptions are caught and ignored when the dir or file is simply accessed for existence (e.g. via the UI).
            } catch (Exception ex) {
                var details = ExceptionDetails.Get(ex);
                _logger.LogWarning($"Encountered error checking directory alias [path={physicalPath}, message={details.Message}, details={details.FormattedMessage}].", ex);
                return Either<bool, LocationResult>.CreateRight(new LocationResult {
                    ResultKind = LocationResultKind.Error,
                    Message = details.Message,
                    Details = details.FormattedMessage
                });
            }
        }

        // Reached for ordinary paths, and for alias roots that did not show up as a directory.
        try {
            // Check the 'physical' path of normal paths
            var dirInfo = new DirectoryInfo(physicalPath);
            if (dirInfo.Exists) {
                return Either<bool, LocationResult>.CreateLeft(true);
            }

            // Temp upload files only report directory not found, but the upload location still exists.
            // We must strip the special temporary upload prefix from the file name and check if that parent directory exists.
            var fileInfo = new FileInfo(physicalPath);
            if (fileInfo.Directory is not null &&
                fileInfo.Directory.Exists &&
                fileInfo.Name.StartsWith(OverwriteFilePrefix)) {
                return Either<bool, LocationResult>.CreateLeft(true);
            }
        } catch (DirectoryNotFoundException) {
            // Turns a missing parent folder into false instead of an error.
            return Either<bool, LocationResult>.CreateLeft(false);
        } catch (Exception ex) {
            var details = ExceptionDetails.Get(ex);
            _logger.LogWarning($"Encountered error checking directory [path={physicalPath}, message={details.Message}, details={details.FormattedMessage}].", ex);
            return Either<bool, LocationResult>.CreateRight(new LocationResult {
                ResultKind = LocationResultKind.Error,
                Message = details.Message,
                Details = details.FormattedMessage
            });
        }

        // Without a caller-supplied validator, a file counts only if _validityValidator.IsValid
        // accepts it.
        validityValidator ??= _validityValidator.IsValid;

        // When fileName is given, physicalPath is treated as its folder.
        var file = fileName is not null ? new FileInfo(Path.Combine(physicalPath, fileName)) : new FileInfo(physicalPath);
        if (file.Exists && await validityValidator(file.FullName)) {
            return Either<bool, LocationResult>.CreateLeft(true);
        }

        foreach (var (_, alias) in GetAliases()) {
            if (alias is S3BucketAlias) {
                if (!string.IsNullOrWhiteSpace(alias.Path)) {
                    // Matches the alias path anywhere in the physical path, ignoring case, not
                    // only as a prefix. The first matching S3 alias in enumeration order decides
                    // the answer.
                    var index = physicalPath.IndexOf(alias.Path, StringComparison.OrdinalIgnoreCase);
                    if (index > -1) {
                        // Only consults the existing cache entry, unlike the read methods, which
                        // may fill it.
                        var cachedS3FileInfo = _s3Cache.TryGetCachedFileInfo(physicalPath);
                        return Either<bool, LocationResult>.CreateLeft(cachedS3FileInfo is not null);
                    }
                }
            }
        }

        return Either<bool, LocationResult>.CreateLeft(false);
    }

    /// <summary>
    /// Returns an open read stream, which the caller must dispose. Missing files are looked up in
    /// the S3 cache, and files that IsPreloadable flags are preloaded before they are opened.
    /// </summary>
    public async Task<IEither<Stream, LocationResult>> GetStreamAsync(string path) {
        if (!TryToPhysicalPath(path, out var physicalPath)) {
            return Either<Stream, LocationResult>.CreateRight(LocationResult.NotFound);
        }

        if (GetAliases().Any(_ => _.Value.Path == physicalPath)) {
            try {
                // When alias root path, just throw about error reading the "file".
                var dirInfo = new DirectoryInfo(path);
                if (dirInfo.Exists) {
                    return Either<Stream, LocationResult>.CreateRight(new LocationResult {
                        ResultKind = LocationResultKind.Error,
                        Message = $"Failed to read path '{path}'."
                    });
                }
            } catch (SmbException) {
                // Multiple aliases with the same physical path can cause the expected DirectoryNotFoundException (when checking non-root dir) to be bypassed in favor of a low-level SmbException (which oddly enough still checks out fine when accessing the root dir).
                // The SmbException may appear on networks paths ("Alias") e.g. persistent shares to the NAS.
                // Exceptions are caught and ignored when the dir or file is simply accessed for existence (e.g. via the UI).
            } catch (Exception ex) {
                var details = ExceptionDetails.Get(ex);
                _logger.LogWarning($"Encountered error checking directory alias [path={physicalPath}, message={details.Message}, details={details.FormattedMessage}].", ex);
                return Either<Stream, LocationResult>.CreateRight(new LocationResult {
                    ResultKind = LocationResultKind.Error,
                    Message = details.Message,
                    Details = details.FormattedMessage
                });
            }
        }

        var file = new FileInfo(physicalPath);
        // Every S3 alias is tried with the same physicalPath. The alias name only chooses which
        // cache folder GetCachedFile looks in.
        if (!file.Exists) {
            // The fallback to cache might find it later.
            foreach (var (aliasName, alias) in GetAliases()) {
                if (alias is S3BucketAlias) {
                    var cachedS3FileInfo = await _s3Cache.GetOrCacheFileInfoAsync(physicalPath);
                    if (cachedS3FileInfo is not null) {
                        file = new FileInfo(_fileCache.GetCachedFile(cachedS3FileInfo, aliasName));
                        if (file.Exists) {
                            try {
                                var fileStream = file.OpenRead();
                                return Either<Stream, LocationResult>.CreateLeft(fileStream);
                            } catch (Exception ex) {
                                var details = ExceptionDetails.Get(ex);
                                _logger.LogWarning($"Encountered error opening S3 file path [path={physicalPath}, message={details.Message}, details={details.FormattedMessage}].", ex);
                                return Either<Stream, LocationResult>.CreateRight(new LocationResult {
                                    ResultKind = LocationResultKind.Error,
                                    Message = details.Message,
                                    Details = details.FormattedMessage
                                });
                            }
                        }
                        // The first non-null cache entry ends the search, even when its cached
                        // file is not on disk. That case falls through to NotFound.
                        break;
                    }
                }
            }

            return Either<Stream, LocationResult>.CreateRight(LocationResult.NotFound);
        }

        // Preloading runs before OpenRead, so the stream sees the fully loaded file.
        if (file.IsPreloadable()) {
            try {
                await _cachePreloader.EnsurePreloadedAsync(file.FullName);
            } catch (Exception ex) {
                var details = ExceptionDetails.Get(ex);
                _logger.LogWarning($"Encountered error preloading file path [path={physicalPath}, message={details.Message}, details={details.FormattedMessage}].", ex);
                return Either<Stream, LocationResult>.CreateRight(new LocationResult {
                    ResultKind = LocationResultKind.Error,
                    Message = details.Message,
                    Details = details.FormattedMessage
                });
            }
        }

        try {
            var fileStream = file.OpenRead();
            return Either<Stream, LocationResult>.CreateLeft(fileStream);
        } catch (Exception ex) {
            var details = ExceptionDetails.Get(ex);
            _logger.LogWarning($"Encountered error opening file path [path={physicalPath}, message={details.Message}, details={details.FormattedMessage}].", ex);
            return Either<Stream, LocationResult>.CreateRight(new LocationResult {
                ResultKind = LocationResultKind.Error,
                Message = details.Message,
                Details = details.FormattedMessage
            });
        }
    }

    /// <summary>
    /// Follows the same path as GetStreamAsync, including the alias-root error, the S3 cache
    /// fallback and preloading. It returns the whole content as a byte array instead of an open
    /// stream.
    /// </summary>
    public async Task<IEither<byte[], LocationResult>> GetBytesAsync(string path) {
        if (!TryToPhysicalPath(path, out var physicalPath)) {
            return Either<byte[], LocationResult>.CreateRight(LocationResult.NotFound);
        }

        if (GetAliases().Any(_ => _.Value.Path == physicalPath)) {
            try {
                // When alias root path, just throw about error reading the "file".
                var dirInfo = new DirectoryInfo(path);
                if (dirInfo.Exists) {
                    return Either<byte[], LocationResult>.CreateRight(new LocationResult {
                        ResultKind = LocationResultKind.Error,
                        Message = $"Failed to read path '{path}'."
                    });
                }
            } catch (SmbException) {
                // Multiple aliases with the same physical path can cause the expected DirectoryNotFoundException (when checking non-root dir) to be bypassed in favor of a low-level SmbException (which oddly enough still checks out fine when accessing the root dir).
                // The SmbException may appear on networks paths ("Alias") e.g. persistent shares to the NAS.
                // Exceptions are caught and ignored when the dir or file is simply accessed for existence (e.g. via the UI).
            } catch (Exception ex) {
                var details = ExceptionDetails.Get(ex);
                _logger.LogWarning($"Encountered error checking directory alias [path={physicalPath}, message={details.Message}, details={details.FormattedMessage}].", ex);
                return Either<byte[], LocationResult>.CreateRight(new LocationResult {
                    ResultKind = LocationResultKind.Error,
                    Message = details.Message,
                    Details = details.FormattedMessage
                });
            }
        }

        var file = new FileInfo(physicalPath);
        if (!file.Exists) {
            // The fallback to cache might find it later.
            foreach (var (aliasName, alias) in GetAliases()) {
                if (alias is S3BucketAlias) {
                    var cachedS3FileInfo = await _s3Cache.GetOrCacheFileInfoAsync(physicalPath);
                    if (cachedS3FileInfo is not null) {
                        file = new FileInfo(_fileCache.GetCachedFile(cachedS3FileInfo, aliasName));
                        if (file.Exists) {
                            try {
                                var fileStream = await FileStreamUtil.ReadAllBytesAsync(file.FullName);
                                return Either<byte[], LocationResult>.CreateLeft(fileStream);
                            } catch (Exception ex) {
                                var details = ExceptionDetails.Get(ex);
                                _logger.LogWarning($"Encountered error opening S3 file path [path={physicalPath}, message={details.Message}, details={details.FormattedMessage}].", ex);
                                return Either<byte[], LocationResult>.CreateRight(new LocationResult {
                                    ResultKind = LocationResultKind.Error,
                                    Message = details.Message,
                                    Details = details.FormattedMessage
                                });
                            }
                        }
                        break;
                    }
                }
            }

            return Either<byte[], LocationResult>.CreateRight(LocationResult.NotFound);
        }

        if (file.IsPreloadable()) {
            try {
                await _cachePreloader.EnsurePreloadedAsync(file.FullName);
            } catch (Exception ex) {
                var details = ExceptionDetails.Get(ex);
                _logger.LogWarning($"Encountered error preloading file path [path={physicalPath}, message={details.Message}, details={details.FormattedMessage}].", ex);
                return Either<byte[], LocationResult>.CreateRight(new LocationResult {
                    ResultKind = LocationResultKind.Error,
                    Message = details.Message,
                    Details = details.FormattedMessage
                });
            }
        }

        try {
            var fileStream = await FileStreamUtil.ReadAllBytesAsync(file.FullName);
            return Either<byte[], LocationResult>.CreateLeft(fileStream);
        } catch (Exception ex) {
            var details = ExceptionDetails.Get(ex);
            _logger.LogWarning($"Encountered error opening file path [path={physicalPath}, message={details.Message}, details={details.FormattedMessage}].", ex);
            return Either<byte[], LocationResult>.CreateRight(new LocationResult {
                ResultKind = LocationResultKind.Error,
                Message = details.Message,
                Details = details.FormattedMessage
            });
        }
    }

    /// <summary>
    /// Returns the whole file, an explicit range, or one chunk starting at rangeSpan.Start,
    /// depending on rangeSpan.End and the file size. Missing files are not looked up in the S3
    /// cache.
    /// </summary>
    public async Task<IEither<byte[], LocationResult>> GetRangedBytesAsync(string path, RangeSpan rangeSpan, long chunkSizeBytes = 1000000) {
        if (!TryToPhysicalPath(path, out var physicalPath)) {
            return Either<byte[], LocationResult>.CreateRight(LocationResult.NotFound);
        }

        if (GetAliases().Any(_ => _.Value.Path == physicalPath)) {
            try {
                // When alias root path, just throw about error reading the "file".
                var dirInfo = new DirectoryInfo(path);
                if (dirInfo.Exists) {
                    return Either<byte[], LocationResult>.CreateRight(new LocationResult {
                        ResultKind = LocationResultKind.Error,
                        Message = $"Failed to read path '{path}'."
                    });
                }
            } catch (SmbException) {
                // Multiple aliases with the same physical path can cause the expected DirectoryNotFoundException (when checking non-root dir) to be bypassed in favor of a low-level SmbException (which oddly enough still checks out fine when accessing the root dir).
                // The SmbException may appear on networks paths ("Alias") e.g. persistent shares to the NAS.
                // Exceptions are caught and ignored when the dir or file is simply accessed for existence (e.g. via the UI).
            } catch (Exception ex) {
                var details = ExceptionDetails.Get(ex);
                _logger.LogWarning($"Encountered error checking directory alias [path={physicalPath}, message={details.Message}, details={details.FormattedMessage}].", ex);
                return Either<byte[], LocationResult>.CreateRight(new LocationResult {
                    ResultKind = LocationResultKind.Error,
                    Message = details.Message,
                    Details = details.FormattedMessage
                });
            }
        }

        var file = new FileInfo(physicalPath);
        if (!file.Exists) {
            // We don't have a fallback to cache that works with ranged downloads at the moment
            return Either<byte[], LocationResult>.CreateRight(LocationResult.NotFound);

        } else {
            // Transfer subset of file bytes.
            // This should be good (only for support of thumbnail seeking),
            // but doesn't really break things by loading the full file if needed.
            if (file.IsPreloadable()) {
                try {
                    await _cachePreloader.EnsurePreloadedAsync(file.FullName);
                } catch (Exception ex) {
                    var details = ExceptionDetails.Get(ex);
                    _logger.LogWarning($"Encountered error preloading file path [path={physicalPath}, message={details.Message}, details={details.FormattedMessage}].", ex);
                    return Either<byte[], LocationResult>.CreateRight(new LocationResult {
                        ResultKind = LocationResultKind.Error,
                        Message = details.Message,
                        Details = details.FormattedMessage
                    });
                }
            }
        }

        try {
            // A new FileInfo reads the length again. The earlier instance already cached its state
            // when Exists was checked, which was before preloading.
            var fileInfo = new FileInfo(file.FullName);
            var fileLength = fileInfo.Length;
            // Applies when no end was given and the file fits in one chunk. The whole file is
            // returned and Start is ignored.
            if (rangeSpan.End == 0 && fileLength <= chunkSizeBytes) {
                var fileStream = await FileStreamUtil.ReadAllBytesAsync(file.FullName);
                return Either<byte[], LocationResult>.CreateLeft(fileStream);
            }

            // Only send back a chunk of the full file.
            if (rangeSpan.End > 0) {
                var chunkStream = await FileStreamUtil.ReadBytesAsync(file.FullName, rangeSpan.Start, rangeSpan.Length);
                return Either<byte[], LocationResult>.CreateLeft(chunkStream);
            }

            // Applies when no end was given and the file is larger than a chunk. The end is Start
            // + chunkSizeBytes − 1, so Start 5000 with the default 1,000,000 gives End 1,004,999.
            var chunkStartEnd = new RangeSpan(rangeSpan.Start, rangeSpan.Start + chunkSizeBytes - 1);
            var stream = await FileStreamUtil.ReadBytesAsync(file.FullName, chunkStartEnd.Start, chunkStartEnd.Length);
            return Either<byte[], LocationResult>.CreateLeft(stream);
        } catch (Exception ex) {
            var details = ExceptionDetails.Get(ex);
            _logger.LogWarning($"Encountered error opening file path [path={physicalPath}, message={details.Message}, details={details.FormattedMessage}].", ex);
            return Either<byte[], LocationResult>.CreateRight(new LocationResult {
                ResultKind = LocationResultKind.Error,
                Message = details.Message,
                Details = details.FormattedMessage
            });
        }
    }

    /// <summary>
    /// Creates the folder if needed, replaces any existing file with the stream's contents, and
    /// returns the resulting file length.
    /// </summary>
    public async Task<IEither<long, LocationResult>> WriteStreamAsync(string path, Stream stream) {
        if (!TryToPhysicalPath(path, out var physicalPath)) {
            return Either<long, LocationResult>.CreateRight(LocationResult.NotFound);
        }

        try {
            var fileInfo = new FileInfo(physicalPath);
            // Directory is null only for a path with no parent, such as a drive root.
            if (fileInfo.Directory is not null) {
                if (!fileInfo.Directory.Exists) {
                    fileInfo.Directory.Create();
                }
            } else {
                return Either<long, LocationResult>.CreateRight(new LocationResult {
                    ResultKind = LocationResultKind.Error,
                    Message = "Physical path not found (null)."
                });
            }

            // FileMode.Create truncates an existing file, so nothing of the old content survives.
            await using var fileStream = new FileStream(physicalPath, FileMode.Create, FileAccess.Write);
            // Copies from the stream's current position, so the caller must rewind the stream
            // first when that matters.
            await stream.CopyToAsync(fileStream);
            await fileStream.FlushAsync();

            // Reads the length only after FlushAsync, so it reflects every copied byte.
            fileInfo = new FileInfo(physicalPath);
            return Either<long, LocationResult>.CreateLeft(fileInfo.Length);
        } catch (Exception ex) {
            var details = ExceptionDetails.Get(ex);
            _logger.LogWarning($"Encountered error writing file path [path={physicalPath}, message={details.Message}, details={details.FormattedMessage}].", ex);
            return Either<long, LocationResult>.CreateRight(new LocationResult {
                ResultKind = LocationResultKind.Error,
                Message = details.Message,
                Details = details.FormattedMessage
            });
        }
    }

    /// <summary>
    /// Writes bytes to the file, replacing it. A staged-upload name is written first and then moved
    /// over its unprefixed name, so readers of the target path see either the old file or the
    /// complete new one. The returned length is that of the final file.
    /// </summary>
    public async Task<IEither<long, LocationResult>> WriteBytesAsync(string path, byte[] bytes) {
        if (!TryToPhysicalPath(path, out var physicalPath)) {
            return Either<long, LocationResult>.CreateRight(LocationResult.NotFound);
        }

        try {
            var fileInfo = new FileInfo(physicalPath);
            if (fileInfo.Directory is not null) {
                if (!fileInfo.Directory.Exists) {
                    fileInfo.Directory.Create();
                }
            } else {
                return Either<long, LocationResult>.CreateRight(new LocationResult {
                    ResultKind = LocationResultKind.Error,
                    Message = "Physical path not found (null)."
                });
            }

            if (fileInfo.Name.StartsWith(OverwriteFilePrefix)) {
                var parentDir = fileInfo.Directory.FullName;
                // Removes every occurrence of the prefix in the name, so
                // "gt_temp_upload_report.pdf" becomes "report.pdf" in the same folder.
                var destinationFileName = fileInfo.Name.Replace(OverwriteFilePrefix, "");
                var destinationPath = Path.Combine(parentDir, destinationFileName);
                // The move overwrites an existing target, and also works when no target exists.
                await File.WriteAllBytesAsync(physicalPath, bytes);

                // Transfer the new file over the old file (or into location if no existing file, i.e. if file or folder was previously deleted).
                File.Move(physicalPath, destinationPath, true);

                fileInfo = new FileInfo(destinationPath);
                return Either<long, LocationResult>.CreateLeft(fileInfo.Length);
            }

            // Creates the file or replaces it.
            await File.WriteAllBytesAsync(physicalPath, bytes);

            fileInfo = new FileInfo(physicalPath);
            return Either<long, LocationResult>.CreateLeft(fileInfo.Length);
        } catch (Exception ex) {
            var details = ExceptionDetails.Get(ex);
            _logger.LogWarning($"Encountered error writing file path [path={physicalPath}, message={details.Message}, details={details.FormattedMessage}].", ex);
            return Either<long, LocationResult>.CreateRight(new LocationResult {
                ResultKind = LocationResultKind.Error,
                Message = details.Message,
                Details = details.FormattedMessage
            });
        }
    }

    /// <summary>
    /// Copies the current file into a memory stream, lets FileStreamUtil write the range to
    /// physicalPath, and appends the stream it returns. It then rewrites the file at path from the
    /// memory stream and returns a size derived from rangeSpan.End.
    /// </summary>
    public async Task<IEither<long, LocationResult>> WriteRangedBytesAsync(string path, byte[] bytes, RangeSpan rangeSpan) {
        // The physical path is supposed to use the alias path but is just raw request physical path
        if (!TryToPhysicalPath(path, out var physicalPath)) {
            return Either<long, LocationResult>.CreateRight(LocationResult.NotFound);
        }

        try {
            await using var middleman = new MemoryStream();
            // Passes physicalPath where GetBytesAsync expects a location path, so GetBytesAsync
            // translates it a second time.
            await GetBytesAsync(physicalPath).WithStreamAsync(
                onValue: async stream => {
                    await stream.CopyToAsync(middleman);
                    var chunkWriteStream = await FileStreamUtil.WriteBytesAsync(physicalPath, rangeSpan.Start, rangeSpan.Length, bytes);
                    await chunkWriteStream.CopyToAsync(middleman);
                },
                onError: () => {
                    // A failed read throws here. The catch below turns that into an Error result,
                    // so nothing is written.
                    throw new Exception("Failed to read existing data for ranged write");
                });

            // The copies left the position at the end. Without rewinding, WriteStreamAsync would
            // copy zero bytes.
            middleman.Seek(0, SeekOrigin.Begin);
            var writeSinceLastIndicator = rangeSpan.End + 1; // Represents: we've written '[2000:4000] = Length'....
            // For example, a buffer of 6000 bytes with End 3999 gives 4000 < 6000, so the size is
            // 2000. With End 9999, 10000 is not below 6000, so the full 6000 is returned.
            var fileSize = middleman.Length - (writeSinceLastIndicator < middleman.Length ? writeSinceLastIndicator : 0);
            // Rewrites the file at path with the combined buffer. On success, the computed
            // fileSize is returned instead of the written length, and a failed write passes its
            // LocationResult through.
            return await WriteStreamAsync(path, middleman) switch {
                { IsLeft: true } _ => Either<long, LocationResult>.CreateLeft(fileSize),
                var other => Either<long, LocationResult>.CreateRight(
                    right: await other.MatchAsync(
                        left: () => LocationResult.Skipped,
                        right: _ => _))
            };
        } catch (Exception ex) {
            var details = ExceptionDetails.Get(ex);
            _logger.LogWarning($"Encountered error reading ranged file path [path={physicalPath}, message={details.Message}, details={details.FormattedMessage}].", ex);
            return Either<long, LocationResult>.CreateRight(new LocationResult {
                ResultKind = LocationResultKind.Error,
                Message = details.Message,
                Details = details.FormattedMessage
            });
        }
    }

    /// <summary>
    /// Uses the same S3 cache fallback as GetStreamAsync. For S3-backed paths, the time returned is
    /// that of the local cached copy.
    /// </summary>
    public async Task<IEither<DateTime, LocationResult>> GetLastAccessTimeAsync(string path) {
        if (!TryToPhysicalPath(path, out var physicalPath)) {
            return Either<DateTime, LocationResult>.CreateRight(LocationResult.NotFound);
        }

        var file = new FileInfo(physicalPath);
        if (!file.Exists) {
            // The fallback to cache might find it later.
            foreach (var (aliasName, alias) in GetAliases()) {
                if (alias is S3BucketAlias) {
                    var cachedS3FileInfo = await _s3Cache.GetOrCacheFileInfoAsync(physicalPath);
                    if (cachedS3FileInfo is not null) {
                        file = new FileInfo(_fileCache.GetCachedFile(cachedS3FileInfo, aliasName));
                        if (file.Exists) {
                            try {
                                return Either<DateTime, LocationResult>.CreateLeft(file.LastAccessTimeUtc);
                            } catch (Exception ex) {
                                var details = ExceptionDetails.Get(ex);
                                _logger.LogWarning($"Encountered error opening S3 file path [path={physicalPath}, message={details.Message}, details={details.FormattedMessage}].", ex);
                                return Either<DateTime, LocationResult>.CreateRight(new LocationResult {
                                    ResultKind = LocationResultKind.Error,
                                    Message = details.Message,
                                    Details = details.FormattedMessage
                                });
                            }
                        }
                        break;
                    }
                }
            }

            return Either<DateTime, LocationResult>.CreateRight(LocationResult.NotFound);
        }

        try {
            return Either<DateTime, LocationResult>.CreateLeft(file.LastAccessTimeUtc);
        } catch (Exception ex) {
            var details = ExceptionDetails.Get(ex);
            _logger.LogWarning($"Encountered error reading accessInfo for file path [path={physicalPath}, message={details.Message}, details={details.FormattedMessage}].", ex);
            return Either<DateTime, LocationResult>.CreateRight(new LocationResult {
                ResultKind = LocationResultKind.Error,
                Message = details.Message,
                Details = details.FormattedMessage
            });
        }
    }

    /// <summary>
    /// Returns size and last write time. For S3-backed paths, both come from the local cached copy.
    /// </summary>
    public async Task<IEither<LocationDetails, LocationResult>> GetDetailsAsync(string path) {
        if (!TryToPhysicalPath(path, out var physicalPath)) {
            return Either<LocationDetails, LocationResult>.CreateRight(LocationResult.NotFound);
        }

        var file = new FileInfo(physicalPath);
        if (!file.Exists) {
            // The fallback to cache might find it later.
            foreach (var (aliasName, alias) in GetAliases()) {
                if (alias is S3BucketAlias) {
                    var cachedS3FileInfo = await _s3Cache.GetOrCacheFileInfoAsync(physicalPath);
                    if (cachedS3FileInfo is not null) {
                        file = new FileInfo(_fileCache.GetCachedFile(cachedS3FileInfo, aliasName));
                        if (file.Exists) {
                            try {
                                // Resolve the item to get LastWriteTimeUtc, time since S3-backed files don't emit that metadata.
                                if (cachedS3FileInfo.LastModified is DateTime lastModified) {
                                    // Setting LastWriteTimeUtc changes the timestamp of the cached
                                    // file on disk, so later reads of that file also see the S3
                                    // time.
                                    file.LastWriteTimeUtc = lastModified;
                                }
                                return Either<LocationDetails, LocationResult>.CreateLeft(
                                    new LocationDetails(
                                        Size: file.Length,
                                        LastWrite: file.LastWriteTimeUtc));
                            } catch (Exception ex) {
                                var details = ExceptionDetails.Get(ex);
                                _logger.LogWarning($"Encountered error opening S3 file path [path={physicalPath}, message={details.Message}, details={details.FormattedMessage}].", ex);
                                return Either<LocationDetails, LocationResult>.CreateRight(new LocationResult {
                                    ResultKind = LocationResultKind.Error,
                                    Message = details.Message,
                                    Details = details.FormattedMessage
                                });
                            }
                        }
                        break;
                    }
                }
            }

            return Either<LocationDetails, LocationResult>.CreateRight(LocationResult.NotFound);
        }

        try {
            return Either<LocationDetails, LocationResult>.CreateLeft(
                new LocationDetails(
                    Size: file.Length,
                    LastWrite: file.LastWriteTimeUtc));
        } catch (Exception ex) {
            var details = ExceptionDetails.Get(ex);
            _logger.LogWarning($"Encountered error reading details for file path [path={physicalPath}, message={details.Message}, details={details.FormattedMessage}].", ex);
            return Either<LocationDetails, LocationResult>.CreateRight(new LocationResult {
                ResultKind = LocationResultKind.Error,
                Message = details.Message,
                Details = details.FormattedMessage
            });
        }
    }

    /// <summary>
    /// Returns the live dictionary, not a copy, so changes made by callers affect every method
    /// here.
    /// </summary>
    public ConcurrentDictionary<string, Alias> GetAliases() {
        return _aliases;
    }

    /// <summary>
    /// Registers aliases by name. Each one is authenticated and its path type is recorded first.
    /// The whole dictionary is then published as JSON under AliasesKey.
    /// </summary>
    public void SetAliases(IEnumerable<Alias> aliases) {
        foreach (var alias in aliases) {
            // An alias with a null Path is skipped entirely. It is neither authenticated nor
            // registered.
            if (alias.Path is not null) {
                alias.Authenticate();
                Util.RegisterPathTypeMapping(alias.Path, alias.Type);
                // A later alias with the same Name replaces the earlier one.
                _aliases[alias.Name] = alias;
            }
        }

        // Serializes every registered alias, including those from earlier calls, not only the ones
        // just passed in.
        var aliasesJson = JsonConvert.SerializeObject(GetAliases());

        // The entry is marked NeverRemove, and its change token wraps the CancellationToken
        // returned by _memoryCache.ChangeTokenProvider().
        _memoryCache.GetOrCreate(AliasesKey, _ => new MemoryCacheEntryOptions {
                Priority = CacheItemPriority.NeverRemove
            },
            null,
            (entry, _) => {
                entry.ChangeToken = new CancellationChangeToken(_memoryCache.ChangeTokenProvider());
                return aliasesJson;
            });
    }

    /// <summary>
    /// Looks up by the first path segment with "::" removed, so "::Foo/a/b" finds the alias named
    /// "Foo". The lookup is case-sensitive.
    /// </summary>
    public bool TryGetAlias(string path, [MaybeNullWhen(false)] out Alias alias) {
        return _aliases.TryGetValue(Alias.GetAliasName(path), out alias);
    }

    public string ToLocationPath(string physicalPath) {
        return Util.PhysicalToLocationPath(physicalPath);
    }

    public bool TryToPhysicalPath(string locationPath, out string physicalPath) {
        return Util.TryLocationToPhysicalPath(locationPath, out physicalPath);
    }

    /// <summary>
    /// Reads the configured wrappers once, unwraps and decrypts them, and starts preloading for the
    /// cloud kinds. It then registers all of them through SetAliases.
    /// </summary>
    private void LoadAliases() {
        var aliases = new List<Alias>();
        // Missing Properties or Aliases settings give an empty list, so no alias is registered.
        var encryptedAliases = _options.CurrentValue.Properties?.Aliases ?? new List<AliasWrapper>();

        foreach (var aliasWrapper in encryptedAliases) {
            // A wrapper with no slot set makes Unwrap throw, and that exception leaves the
            // constructor.
            var alias = AliasWrapper.Unwrap(aliasWrapper);
            if (alias is S3BucketAlias or GenericS3Alias or GoogleCloudBucketAlias or AzureContainerAlias) {
                // The returned task is not awaited, so preloading runs alongside registration.
                _preloadableLocationFactory.StartPreloadingCacheAsync(alias);
            }
            aliases.Add(alias);
        }

        SetAliases(aliases);
    }

    /// <summary>
    /// Carries a file size in bytes and its last write time in UTC.
    /// </summary>
    public class LocationDetails {
        public long Size { get; set; }
        public DateTime LastWrite { get; set; }

        public LocationDetails(long Size, DateTime LastWrite) {
            this.Size = Size;
            this.LastWrite = LastWrite;
        }
    }
}
