using System.Threading.Tasks;
using Obratia.Glimpse;
using Obratia.Glimpse.Core;
using Obratia.Glimpse.Core.Dto;

namespace Obratia.Stanza.ManagerModel;

/// <summary>
/// Adds media queries, URIs and tokens that take the load-balanced worker nodes into account.
/// </summary>
public interface IManagerModelProviderWithLoadBalancing : IManagerModelProvider
{
    Task<MediaProperties> GetManagerModelMediaProperties(FileIdentifier file);

    /// <summary>
    /// Resolves a file path into a URI for a user, and may have to ask a node to do it.
    /// </summary>
    Task<System.Uri> GetUriForFileAsync(string filePath, string user);

    LoadedMedia[] GetLoadedMedia();

    /// <summary>
    /// Returns an <see cref="ICollection{RemoteMedia}"/> that contains all loaded media for the given user.
    /// </summary>
    /// <returns>An <see cref="ICollection{RemoteMedia}"/> that contains all loaded media for the given user.</returns>
    /// <remarks>
    /// If no loaded media is found, returns and empty collection.
    /// </remarks>
    ICollection<RemoteMedia> GetRemoteMedia();
    
    /// <summary>
    /// Retrieves a local token.
    /// </summary>
    /// <param name="path">The media path.</param>
    /// <param name="user">The user requesting the token (or null).</param>
    /// <param name="expiration">The <see cref="DateTime"/> that represents the expiration date of the requested token.</param>
    /// <returns>A string that represents the requested token.</returns>
    string GetLocalToken(string path, string user, System.DateTime expiration);

    /// <summary>
    /// Retrieves a token.
    /// </summary>
    /// <param name="path">The media path.</param>
    /// <param name="user">The user requesting the token (or null).</param>
    /// <returns>A string that represents the requested token.</returns>
    System.Threading.Tasks.Task<string> GetToken(string path, string user);

    /// <summary>
    /// Updates active worker nodes.
    /// </summary>
    /// <returns>ActiveWorkersDto object that contains information about ActiveWorkersUris and ActiveWorkersCount.</returns>
    LoadBalanceStats UpdateActiveWorkers();

    Task<uint> GetSubtitleFormat(FileIdentifier file);
}
