/*
 * Serves a file browser over SignalR. It lists the locations a caller may open. It returns one
 * sorted, filtered page of a folder's entries from local disks, network shares, S3, Azure Blob
 * Storage, Google Cloud Storage or WebDAV, and it tests whether an alias can be reached. A listing
 * request passes an access check, joins the caller to a group named by the path, resolves any
 * alias and is dispatched by alias type: local, network and S3 paths are read through the
 * directory indexer, while Azure, Google and WebDAV are queried directly. Each branch drops
 * excluded names, applies the search pattern, sorts, and returns the total with a Skip/Take page.
 * Connection tests reuse the same per-backend listing helpers and read at most one entry or page.
 */
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Security.Claims;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;

using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

using Obratia.Glimpse.Auth;
using Obratia.Glimpse.Core;
using Obratia.Glimpse.Locations;
using Obratia.Glimpse.Locations.Aliases;

using Amazon.S3;
using Amazon.S3.Model;

using Azure;
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Models;

using Google.Apis.Auth.OAuth2;
using Google.Cloud.Storage.V1;

using Az = Azure.Storage.Blobs.Models;
using GoogleData = Google.Apis.Storage.v1.Data;

namespace Obratia.Glimpse.SignalR;

public class FileBrowserHub : Hub<IFileBrowserClient>
{
    public enum SortOrder
    {
        Asc,
        Desc
    }

    public enum FileSortKey
    {
        Name,
        Size,
        ModificationDate
    }

    private readonly ILogger<FileBrowserHub> _logger;
    private readonly ILocationProvider _locationProvider;
    private readonly IUserAuthorizer _userAuthorizer;
    private readonly IOptionsMonitor<FileBrowserSettings> _fileBrowserMonitor;
    private readonly ILocationStatusNotifier _locationStatusNotifier;
    private readonly IDirectoryIndexerService _indexer;

    /// <summary>
    /// Namespace of every WebDAV element read from PROPFIND responses; each lookup combines it with
    /// a local name.
    /// </summary>
    private static readonly XNamespace Dav = XNamespace.Get("DAV:");
    /// <summary>
    /// One client shared by all hub instances and calls, so WebDAV requests reuse connections
    /// instead of building a handler per listing.
    /// </summary>
    private static readonly HttpClient WebDavHttpClient = new();

    /// <summary>
    /// Cache behind ExcludedFiles; null until first use.
    /// </summary>
    private Regex[] _excludedFiles;

    /// <summary>
    /// PROPFIND body asking for exactly the four properties the WebDAV listing reads: content type,
    /// length, last-modified date and display name.
    /// </summary>
    private static readonly byte[] WebDavPropfindRequestBody =
        Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\" ?>\r\n<a:propfind xmlns:a=\"DAV:\">\r\n    <a:prop>\r\n        <a:getcontenttype/>\r\n        <a:getcontentlength/>\r\n        <a:getlastmodified/>\r\n        <a:displayname/>\r\n    </a:prop>\r\n</a:propfind>");

    private ClaimsPrincipal CurrentUser => Context.User;

    /// <summary>
    /// A null name counts as excluded, so entries without a name (such as WebDAV responses lacking
    /// a displayname) never reach a listing; any other name passes only if no exclusion pattern
    /// matches it.
    /// </summary>
    private bool IsNotExcluded(string fileName) =>
        fileName != null && ExcludedFiles.All(exclusion => exclusion.IsMatch(fileName) == false);

    /// <summary>
    /// Built once per hub instance from the settings current at first use, with each pattern turned
    /// into a Regex by SearchExt.ToRegex; a later settings change is picked up only by instances
    /// that have not built their cache yet.
    /// </summary>
    private Regex[] ExcludedFiles =>
        _excludedFiles ??=
            _fileBrowserMonitor.CurrentValue.ExcludedFiles.Select(SearchExt.ToRegex)
                .ToArray();

    public FileBrowserHub(ILogger<FileBrowserHub> logger, ILocationProvider locationProvider,
        IUserAuthorizer userAuthorizer,
        IOptionsMonitor<FileBrowserSettings> fileBrowserMonitor, ILocationStatusNotifier locationStatusNotifier, IDirectoryIndexerService indexer)
    {
        _logger = logger;
        _locationProvider = locationProvider;
        _userAuthorizer = userAuthorizer;
        _fileBrowserMonitor = fileBrowserMonitor;
        _locationStatusNotifier = locationStatusNotifier;
        _indexer = indexer;
    }


    /// <summary>
    /// Without aliases every drive is returned unfiltered. With aliases, a location is kept only if
    /// the user may access its physical path, and drives are appended only for users allowed local
    /// file paths. Drives are read through Task.Run so the enumeration does not block the calling
    /// thread.
    /// </summary>
    public async Task<IEnumerable<Location>> GetDrives()
    {
        if (!_locationProvider.LocationAliasesExist)
        {
            return await Task.Run(() => _locationProvider.Drives);
        }

        var locations = _locationProvider.Locations.Where(location =>
            _userAuthorizer.HasAccess(CurrentUser, location.PhysicalPath));

        if (_userAuthorizer.HasAccessToLocalFilePath(CurrentUser))
        {
            return locations.Concat(await Task.Run(() => _locationProvider.Drives));
        }

        return locations;
    }

    #region File Operations

    /// <summary>
    /// For a plain local path, starting the file enumeration throws when the directory is missing
    /// or unreadable, so reaching Success means it could be opened; otherwise the exception goes
    /// back to the caller. Aliases are checked by TestAlias, with no timeout here.
    /// </summary>
    public async Task<CommandResult> GetLocationStatus(string path)
    {
        _logger.LogDebug("GetLocationStatus {path}", path);
        path = _locationProvider.SubstituteAlias(path, out var alias);

        if (alias == null)
        {
            var local = Directory.EnumerateFiles(path);
            var haveOne = local.Any();
            return Success.Instance;
        }

        return await TestAlias(alias);
    }

    public async Task<CommandResult> GetFilteredContents(string path, string searchPattern, int skip, int take,
        FileSortKey sortKey = FileSortKey.Name,
        SortOrder sortOrder = SortOrder.Asc)
    {
        // As in GetDrives: once there are aliases, a user lists only the locations and local paths allowed to them.
        if (_locationProvider.LocationAliasesExist && !(_locationProvider.TryGetAlias(path, out var alias)
                ? _userAuthorizer.HasAccess(CurrentUser, alias.BaseName)
                : _userAuthorizer.HasAccessToLocalFilePath(CurrentUser, path.StartsWith(NetworkAlias.NetworkStart))))
        {
            return new Failure("Access to this location is not allowed.");
        }

        // The connection joins a group named by the path as the client sent it, before alias
        // resolution, so messages sent to that group name reach this caller.
        await Groups.AddToGroupAsync(Context.ConnectionId, path);

        // The status notifier records whether this listing worked; after marking the location down
        // the exception is rethrown so Command.FromAsync still sees the failure.
        var result = await Command.FromAsync(async () =>
        {
            try
            {
                var contents =
                    await GetSpecificFilteredContent(path, searchPattern, skip, take, sortKey, sortOrder);

                _locationStatusNotifier.UpdateLocationStatus(path, true);

                return contents;
            }
            catch (Exception)
            {
                _locationStatusNotifier.UpdateLocationStatus(path, false);

                throw;
            }
        });

        return result;
    }

    /// <summary>
    /// Resolves the alias in the path and picks a backend by alias type. Local, network, physical
    /// and S3 paths share the indexer-based listing, keyed by the alias name (null for a plain
    /// path). An unknown alias type throws ArgumentOutOfRangeException.
    /// </summary>
    private async Task<PaginatedContents> GetSpecificFilteredContent(string path, string searchPattern, int skip,
        int take,
        FileSortKey sortKey, SortOrder sortOrder)
    {
        path = _locationProvider.SubstituteAlias(path, out var alias);

        // A blank or whitespace-only pattern means no name filter.
        var regex = string.IsNullOrWhiteSpace(searchPattern) ? null : searchPattern.ToRegex();

        if (alias == null)
        {
            return await GetFilteredContents(path, regex, skip, take, sortKey, sortOrder);
        }

        var aliasName = alias.BaseName;
        var basePath = alias.BasePath;

        return alias switch
        {
            S3BucketAlias _ or GenericS3Alias _ => await GetFilteredContents(path, regex, skip, take, sortKey, sortOrder, aliasName),
            AzureContainerAlias azureContainerAlias => await GetFilteredContentsFromAzureContainer(azureContainerAlias, aliasName, path, regex, skip, take, sortKey, sortOrder, basePath),
            GoogleCloudBucketAlias googleCloudBucketAlias => await GetFilteredContentsFromGoogleCloudBucket(googleCloudBucketAlias, aliasName, path, regex, skip, take, sortKey, sortOrder, basePath),
            WebDAVAlias webDavAlias => await GetFilteredContentsFromWebDav(webDavAlias, aliasName, path, regex, skip, take, sortKey, sortOrder, basePath),
            NetworkAlias _ or PhysicalAlias _ => await GetFilteredContents(path, regex, skip, take, sortKey, sortOrder, aliasName),
            _ => throw new ArgumentOutOfRangeException()
        };
    }

    /// <summary>
    /// Entries come from the directory indexer for the alias and path; exclusions and then the
    /// optional search regex are applied to names.
    /// </summary>
    private async Task<PaginatedContents> GetFilteredContents(string path, Regex searchRegex, int skip, int take,
        FileSortKey sortKey, SortOrder sortOrder, string alias = null)
    {
        _logger.LogDebug("GetFilteredContents alias={alias} path={path} sortKey={sortKey} order={sortOrder} regex={searcRegex}",alias, path, sortKey, sortOrder, searchRegex);

        var files = await _indexer.GetDirectoryIndex(alias, path);

        var fileList = files.Where(fi => IsNotExcluded(fi.Name));

        if (searchRegex != null)
        {
            fileList = fileList.Where(fi => searchRegex.IsMatch(fi.Name));
        }

        var sortedFiles = SortFileInfos(sortKey, sortOrder, fileList);

        // The total counts every matching entry, not just the page: with 25 matches, skip 20 and
        // take 10, count is 25 and the page holds the last 5. The filtered sequence is lazy, so
        // counting and sorting each run the filters over the index.
        var count = fileList.Count();
        var page = sortedFiles.Skip(skip).Take(take);

        return new PaginatedContents(count, page);
    }

    /// <summary>
    /// Lists one level of an Azure container below the path's prefix, turning blobs into files and
    /// hierarchy prefixes into folders (null length, minimum date). Paths are mapped into the alias
    /// by replacing basePath with the alias name or, when basePath is empty, by prefixing the alias
    /// name.
    /// </summary>
    public async Task<PaginatedContents> GetFilteredContentsFromAzureContainer(AzureContainerAlias aliasDefinition,
        string alias, 
        string path,
        Regex searchRegex,
        int skip,
        int take,
        FileSortKey sortKey,
        SortOrder sortOrder,
        string basePath)
    {
        List<FileInfoDto> files = new();
        var prefix = GetCloudPrefix(path);

        if (_fileBrowserMonitor.CurrentValue.LimitObjectStorageResults && searchRegex != null)
        {
            prefix += searchRegex.ToString().Trim('*', '.');
        }

        await foreach (BlobHierarchyItem blobHierarchyItem in GetAzureBlobs(aliasDefinition, prefix, _fileBrowserMonitor.CurrentValue.LimitObjectStorageResults))
        {
            if (blobHierarchyItem.IsBlob)
            {
                var blob = blobHierarchyItem.Blob;

                string name = Path.GetFileName(blob.Name);
                // Blob names are full keys, so the path is the key with a leading slash; for key
                // docs/a.txt, an empty basePath and alias x, itemPath becomes x/docs/a.txt.
                string itemPath = @"/" + blob.Name;
                if (string.IsNullOrEmpty(basePath))
                {
                    itemPath = alias + itemPath;
                }
                else
                {
                    itemPath = itemPath.Replace(basePath, alias);
                }

                if (searchRegex == null || searchRegex.IsMatch(name))
                {
                    files.Add(new FileInfoDto(blob.Properties.ContentLength, itemPath, name,
                        blob.Properties.LastModified ?? DateTimeOffset.MinValue));
                }
            }


            // A prefix item is a virtual folder. Its name is the last segment of the prefix
            // without the trailing slash, and its path is built from the queried prefix rather
            // than the item's own: prefix docs/ and name sub give /docs/sub, and a null root
            // prefix gives /sub.
            if (blobHierarchyItem.IsPrefix)
            {
                var name = Path.GetFileName(blobHierarchyItem.Prefix.TrimEnd('/'));
                string itemPath = @"/" + (prefix) + name;
                if (string.IsNullOrEmpty(basePath))
                {
                    itemPath = alias + itemPath;
                }
                else
                {
                    itemPath = itemPath.Replace(basePath ?? "/", alias);
                }

                if (searchRegex == null || searchRegex.IsMatch(name))
                {
                    files.Add(new FileInfoDto(null, itemPath, name,
                        DateTimeOffset.MinValue));
                }
            }
        }


        var fileList = files.Where(fi => IsNotExcluded(fi.Name));

        var sortedFiles = SortFileInfos(sortKey, sortOrder, fileList);

        return new PaginatedContents(files.Count, sortedFiles.Skip(skip).Take(take));
    }

    /// <summary>
    /// Creates a new client from the alias connection string on every call and lists with the given
    /// prefix. A delimiter of / is passed as null; any other delimiter is passed as is. Nothing is
    /// requested until enumeration starts, and a consumer that stops early, as AnyAsync in the
    /// connection tests does, stops further pages from being fetched.
    /// </summary>
    private static async IAsyncEnumerable<BlobHierarchyItem> GetAzureBlobs(
        AzureContainerAlias azureContainer, string prefix, bool limitResults)
    {
        var blobServiceClient = new BlobServiceClient(azureContainer.ConnectionString);
        var blobContainer = blobServiceClient.GetBlobContainerClient(azureContainer.Container);

        var blobs = blobContainer.GetBlobsByHierarchyAsync(traits: BlobTraits.None, states: BlobStates.None, delimiter: azureContainer.Delimiter.Equals("/") ? null : azureContainer.Delimiter, prefix: prefix, cancellationToken: default);

        if (limitResults)
        {
            // Walks the results page by page and yields each item of each page.
            var enumerator = blobs.AsPages().GetAsyncEnumerator();

            await using (enumerator.ConfigureAwait(false))
            {
                while (await enumerator.MoveNextAsync().ConfigureAwait(false))
                {
                    Page<BlobHierarchyItem> page = enumerator.Current;
                    foreach (BlobHierarchyItem blob in page.Values)
                    {
                        yield return blob;
                    }
                }
            }
        }
        else
        {
            await using var enumerator = blobs.GetAsyncEnumerator();

            while (await enumerator.MoveNextAsync().ConfigureAwait(false))
            {
                BlobHierarchyItem blob = enumerator.Current;
                yield return blob;
            }
        }
    }

    /// <summary>
    /// Same listing as the Azure branch over a Google bucket: each raw response page contributes
    /// its prefixes as folders and its objects as files, mapped into the alias the same way.
    /// </summary>
    public async Task<PaginatedContents> GetFilteredContentsFromGoogleCloudBucket(
        GoogleCloudBucketAlias aliasDefinition,
        string alias,
        string path,
        Regex searchRegex,
        int skip,
        int take,
        FileSortKey sortKey,
        SortOrder sortOrder,
        string basePath)
    {
        List<FileInfoDto> files = new ();
        var prefix = GetCloudPrefix(path);

        if (_fileBrowserMonitor.CurrentValue.LimitObjectStorageResults && searchRegex != null)
        {
            prefix += searchRegex.ToString().Trim('*', '.');
        }

        var objects = GetGoogleStorageObjects(aliasDefinition, prefix, _fileBrowserMonitor.CurrentValue.LimitObjectStorageResults);

        await foreach (var obj in objects)
        {
            if (obj.Prefixes != null)
            {
                foreach (var objPrefix in obj.Prefixes)
                {
                    var name = Path.GetFileName(objPrefix.TrimEnd('/'));
                    string itemPath = @"/" + (prefix) + name;
                    if (string.IsNullOrEmpty(basePath))
                    {
                        itemPath = alias + itemPath;
                    }
                    else
                    {
                        itemPath = itemPath.Replace(basePath ?? "/", alias);
                    }

                    if (searchRegex == null || searchRegex.IsMatch(name))
                    {
                        files.Add(new FileInfoDto(null, itemPath, name,
                            DateTimeOffset.MinValue));
                    }
                }
            }

            if (obj.Items != null)
            {
                foreach (var gsObject in obj.Items)
                {
                    // An object named exactly like the queried prefix is the listed folder itself,
                    // not an entry in it.
                    if (gsObject.Name == prefix)
                    {
                        continue;
                    }

                    string name = Path.GetFileName(gsObject.Name);
                    string itemPath = @"/" + (gsObject.Name);
                    if (string.IsNullOrEmpty(basePath))
                    {
                        itemPath = alias + itemPath;
                    }
                    else
                    {
                        itemPath = itemPath.Replace(basePath, alias);
                    }

                    if (searchRegex == null || searchRegex.IsMatch(name))
                    {
                        // Sizes are unsigned in the API and are cast to long?. The date shown is
                        // the storage-class update time, or the minimum value when that is absent.
                        files.Add(new FileInfoDto((long?)gsObject.Size, itemPath, name,
                            gsObject.TimeStorageClassUpdated == null
                                ? DateTimeOffset.MinValue
                                : (DateTimeOffset)gsObject.TimeStorageClassUpdated));
                    }
                }
            }
        }


        var fileList = files.Where(fi => IsNotExcluded(fi.Name));

        var sortedFiles = SortFileInfos(sortKey, sortOrder, fileList);

        return new PaginatedContents(files.Count, sortedFiles.Skip(skip).Take(take));
    }

    /// <summary>
    /// Name order uses the default string comparer. By size, null lengths (folders) sort before any
    /// size in ascending order and after every size in descending order. Ties are broken by name
    /// ascending in both directions. Unknown keys or orders throw ArgumentOutOfRangeException.
    /// </summary>
    private static IOrderedEnumerable<FileInfoDto> SortFileInfos(FileSortKey sortKey, SortOrder sortOrder,
        IEnumerable<FileInfoDto> files)
    {
        IOrderedEnumerable<FileInfoDto> sortedFiles;

        switch (sortOrder)
        {
            case SortOrder.Asc:
                sortedFiles = sortKey switch
                {
                    FileSortKey.Name => files.OrderBy(fsi => fsi.Name),
                    FileSortKey.Size => files.OrderBy(fsi => fsi.Length).ThenBy(fsi => fsi.Name),
                    FileSortKey.ModificationDate => files.OrderBy(fsi => fsi.LastModified),
                    _ => throw new ArgumentOutOfRangeException(nameof(sortKey), sortKey, null)
                };
                break;
            case SortOrder.Desc:
                sortedFiles = sortKey switch
                {
                    FileSortKey.Name => files.OrderByDescending(fsi => fsi.Name),
                    FileSortKey.Size => files.OrderByDescending(fsi => fsi.Length).ThenBy(fsi => fsi.Name),
                    FileSortKey.ModificationDate => files.OrderByDescending(fsi => fsi.LastModified),
                    _ => throw new ArgumentOutOfRangeException(nameof(sortKey), sortKey, null)
                };
                break;
            default:
                throw new ArgumentOutOfRangeException(nameof(sortOrder), sortOrder, null);
        }

        return sortedFiles;
    }

    /// <summary>
    /// Loads a credential from the file whose path is the alias connection string and lists with
    /// the alias delimiter. With limitResults only the first raw response page is yielded;
    /// otherwise every page is. The storage client is disposed when enumeration ends.
    /// </summary>
    private static async IAsyncEnumerable<GoogleData.Objects> GetGoogleStorageObjects(
        GoogleCloudBucketAlias aliasDefinition, string prefix, bool limitResults)
    {
        var credential = GoogleCredential.FromFile(aliasDefinition.ConnectionString);
        // STORAGE_EMULATOR_HOST, when set, points the client at another storage server.
        using var storage = await new StorageClientBuilder { Credential = credential, EmulatorDetection = Google.Api.Gax.EmulatorDetection.EmulatorOrProduction }.BuildAsync();

        var listOptions = new ListObjectsOptions()
        {
            Delimiter = aliasDefinition.Delimiter
        };

        var objects = storage.ListObjectsAsync(aliasDefinition.Bucket, prefix, listOptions).AsRawResponses();

        if (limitResults)
        {
            var enumerator = objects.GetAsyncEnumerator();

            await using (enumerator.ConfigureAwait(false))
            {
                if(await enumerator.MoveNextAsync().ConfigureAwait(false))
                {
                    yield return enumerator.Current;
                }
            }
        }
        else
        {
            var enumerator = objects.GetAsyncEnumerator();

            await using (enumerator.ConfigureAwait(false))
            {
                while (await enumerator.MoveNextAsync().ConfigureAwait(false))
                {
                    var gsObject = enumerator.Current;
                    yield return gsObject;
                }
            }
        }
    }

    /// <summary>
    /// Lists one WebDAV collection with a PROPFIND on the resolved URL. It filters, sorts and pages
    /// the raw DAV:response elements, then turns only the page into FileInfoDto values, mapping
    /// each href back under the alias.
    /// </summary>
    public async Task<PaginatedContents> GetFilteredContentsFromWebDav(WebDAVAlias aliasDefinition,
        string alias,
        string path,
        Regex searchRegex,
        int skip,
        int take,
        FileSortKey sortKey,
        SortOrder sortOrder,
        string basePath)
    {
        var list = await GetWebDavContents(path).ToListAsync();
        
        // The null-safe exclusion check runs first, so the unguarded displayname lookup in the
        // search test only runs for entries that have one.
        var files = list.Where(e => IsNotExcluded(e.Element(Dav + "propstat")?.Element(Dav + "prop")?.Element(Dav + "displayname")?.Value)
            && (searchRegex == null || searchRegex.IsMatch(e.Element(Dav + "propstat").Element(Dav + "prop").Element(Dav + "displayname").Value))).ToList();

        // Dates come from getlastmodified through DateTimeOffset.Parse. An entry that lacks this
        // property, or has an unparseable value, makes the listing throw when it is sorted by date
        // or projected into the page.
        IOrderedEnumerable<XElement> sortedFiles = sortOrder switch
        {
            SortOrder.Asc => sortKey switch
            {
                FileSortKey.Name => files.OrderBy(e =>
                    e.Element(Dav + "propstat").Element(Dav + "prop").Element(Dav + "displayname").Value),
                FileSortKey.Size => files.OrderBy(e =>
                        ContentLength(e))
                    .ThenBy(e => e.Element(Dav + "propstat").Element(Dav + "prop").Element(Dav + "displayname").Value),
                FileSortKey.ModificationDate => files.OrderBy(e =>
                    DateTimeOffset.Parse(
                        e.Element(Dav + "propstat").Element(Dav + "prop").Element(Dav + "getlastmodified").Value)),
                _ => throw new ArgumentOutOfRangeException(nameof(sortKey), sortKey, null)
            },
            SortOrder.Desc => sortKey switch
            {
                FileSortKey.Name => files.OrderByDescending(e =>
                    e.Element(Dav + "propstat").Element(Dav + "prop").Element(Dav + "displayname").Value),
                FileSortKey.Size => files.OrderByDescending(e =>
                        ContentLength(e))
                    .ThenBy(e => e.Element(Dav + "propstat").Element(Dav + "prop").Element(Dav + "displayname").Value),
                FileSortKey.ModificationDate => files.OrderByDescending(e =>
                    DateTimeOffset.Parse(
                        e.Element(Dav + "propstat").Element(Dav + "prop").Element(Dav + "getlastmodified").Value)),
                _ => throw new ArgumentOutOfRangeException(nameof(sortKey), sortKey, null)
            },
            _ => throw new ArgumentOutOfRangeException(nameof(sortOrder), sortOrder, null)
        };

        var basePathWoPort = basePath;
        if (basePath.EndsWith(":80"))
        {
            basePathWoPort = basePath.Substring(0, basePath.Length - 3);
        }

        // The total is taken after exclusion and search filtering; only the paged entries are
        // parsed into DTOs.
        return new PaginatedContents(files.Count,
            sortedFiles.Skip(skip).Take(take)
                .Select(e => new FileInfoDto(ContentLength(e),
                    MakeAlias(e.Element(Dav + "href").Value, alias, basePath),
                    e.Element(Dav + "propstat").Element(Dav + "prop").Element(Dav + "displayname").Value,
                    DateTimeOffset.Parse(e.Element(Dav + "propstat").Element(Dav + "prop")
                        .Element(Dav + "getlastmodified").Value))));
    }

    /// <summary>
    /// The size of a WebDAV entry; collections have none.
    /// </summary>
    private static long? ContentLength(XElement e) =>
        e.Element(Dav + "propstat")?.Element(Dav + "prop")?.Element(Dav + "getcontentlength")?.Value is { } length ? long.Parse(length) : null;

    private string MakeAlias(string href, string alias, string basePath)
    {
        if (string.IsNullOrEmpty(alias) || string.IsNullOrEmpty(basePath))
        {
            return href;
        }
        else
        {
            if (Uri.IsWellFormedUriString(href, UriKind.Absolute))
            {
                Uri uri = new(href);
                Uri baseUri = new(basePath);

                // At the server's root the base's path is "/", the separator of the entry's path, not part of the base.
                var basePathAndQuery = baseUri.PathAndQuery.TrimEnd('/');
                if(!string.IsNullOrEmpty(uri.PathAndQuery))
                {
                    return uri.PathAndQuery.StartsWith(basePathAndQuery, StringComparison.Ordinal)
                        ? alias + uri.PathAndQuery[basePathAndQuery.Length..]
                        : uri.PathAndQuery;
                }
            }

            return href.Replace(basePath, alias);
        }
    }

    /// <summary>
    /// Sends PROPFIND with Depth 1, so the server describes the collection and its immediate
    /// members only. Any non-success status throws HttpRequestException; 207 Multi-Status is a
    /// success code and passes. The root element is read whole and each DAV:response child is
    /// yielded. As an async iterator, nothing is sent until enumeration starts.
    /// </summary>
    private static async IAsyncEnumerable<XElement> GetWebDavContents(string path)
    {
        var httpRequestMessage = new HttpRequestMessage();
        httpRequestMessage.Method = new HttpMethod("PROPFIND");
        httpRequestMessage.RequestUri = new Uri(path);
        httpRequestMessage.Headers.Add("Depth", "1");

        httpRequestMessage.Content = new ByteArrayContent(WebDavPropfindRequestBody);
        httpRequestMessage.Content.Headers.ContentType =
            System.Net.Http.Headers.MediaTypeHeaderValue.Parse("text/xml");
        httpRequestMessage.Content.Headers.ContentLength = WebDavPropfindRequestBody.Length;

        var response = await WebDavHttpClient.SendAsync(httpRequestMessage);
        response.EnsureSuccessStatusCode();

        await using var stream = await response.Content.ReadAsStreamAsync();
        using var reader = XmlReader.Create(stream);
        reader.MoveToContent();

        var xElement = (XElement)XNode.ReadFrom(reader);

        foreach (var element in xElement.Elements(Dav + "response"))
        {
            yield return element;
        }
    }

    #endregion

    #region Connection Tests

    /// <summary>
    /// Races the alias test against a failure emitted after timeoutSeconds, and Amb keeps whichever
    /// produces first: with 5 seconds, a test still running at 5 s reports the timeout message. A
    /// test that loses keeps running; its result is ignored. Exceptions from the test become a
    /// Failure carrying their message.
    /// </summary>
    public static Task<CommandResult> TestAliasConnection(Alias alias, int timeoutSeconds)
    {
        return TestAlias(alias)
            .ToObservable()
            .Amb(Observable
                .Return(new Failure(
                    $"Testing took longer than timeout of: '{timeoutSeconds}' seconds."))
                .DelaySubscription(TimeSpan.FromSeconds(timeoutSeconds)))
            .Catch<CommandResult, Exception>(exception => Observable.Return(new Failure(exception.Message)))
            .ToTask();
    }

    private static async Task<CommandResult> TestAlias(Alias alias)
    {
        // Yields so the caller gets a running task back before any synchronous client setup or
        // file access below runs.
        await Task.Yield();

        // Each probe throws on failure, so reaching the end means success. The probes' results are
        // discarded, so an empty location still counts as reachable.
        switch (alias)
        {
            case PhysicalAlias physical:
                await TestPhysical(physical);
                break;
            case NetworkAlias network:
                await TestNetwork(network);
                break;
            case WebDAVAlias web:
                await TestWebDavConnection(web);
                break;
            case GoogleCloudBucketAlias google:
                await TestGoogleCloudConnection(google);
                break;
            case AzureContainerAlias azure:
                await TestAzureContainerConnection(azure);
                break;
            case S3BucketAlias s3:
                await TestAmazonS3(s3);
                break;
            case GenericS3Alias genericS3:
                await TestGenericS3(genericS3);
                break;
            default:
                throw new ArgumentOutOfRangeException(nameof(alias), alias, "Unknown alias type.");
        }

        return Success.Instance;
    }

    /// <summary>
    /// Directory enumeration throws for a missing or inaccessible path, and Any stops after the
    /// first entry. The check runs on the thread pool because these file system calls block.
    /// </summary>
    private static Task TestNetwork(NetworkAlias network)
    {
        return Task.Run(() => Directory.EnumerateFileSystemEntries(network.Path).Any());
    }

    /// <summary>
    /// Same check as TestNetwork, for a physical path.
    /// </summary>
    private static Task TestPhysical(PhysicalAlias physical)
    {
        return Task.Run(() => Directory.EnumerateFileSystemEntries(physical.Path).Any());
    }

    /// <summary>
    /// Succeeds when the first S3 read does not throw; AnyAsync stops after at most one item.
    /// </summary>
    private static Task TestAmazonS3(S3BucketAlias s3)
    {
        return DirectoryIndexerService.GetAmazonS3(s3, null, true).AnyAsync().AsTask();
    }

    private static Task TestGenericS3(GenericS3Alias genericS3)
    {
        return DirectoryIndexerService.GetGenericS3(genericS3, null, true).AnyAsync().AsTask();
    }

    /// <summary>
    /// Root listing with a null prefix; AnyAsync stops at the first item, so at most one page is
    /// requested.
    /// </summary>
    private static Task TestAzureContainerConnection(AzureContainerAlias azure)
    {
        return GetAzureBlobs(azure, null, true).AnyAsync().AsTask();
    }

    private static Task TestWebDavConnection(WebDAVAlias web)
    {
        // A PROPFIND on the alias path, which fails on any non-success status.
        return GetWebDavContents(web.Path).AnyAsync().AsTask();
    }

    private static Task TestGoogleCloudConnection(GoogleCloudBucketAlias google)
    {
        // Root listing limited to the first response page.
        return GetGoogleStorageObjects(google, null, true).AnyAsync().AsTask();
    }

    /// <summary>
    /// Turns a hub path into an object-storage key prefix: trailing slashes and backslashes are
    /// removed, the first character is dropped and a / is appended, so /photos/2020/ becomes
    /// photos/2020/. A path that trims to empty, such as /, gives null, which lists from the root.
    /// A non-empty path must start with a separator, since its first character is dropped.
    /// </summary>
    private static string GetCloudPrefix(string path)
    {
        path = path.TrimEnd('\\', '/');
        return string.IsNullOrEmpty(path) ? null : path[1..] + "/";
    }

    #endregion
}
