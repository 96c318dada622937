/*
 * SignalR hub that lets clients follow a file's indexing progress and move a file's manager model
 * to a position.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.SignalR;
using Obratia.Glimpse.Core;
using Obratia.Glimpse.Core.Models;
using Obratia.Glimpse.IndexerNotifications;
using Obratia.Glimpse.Locations;

namespace Obratia.Glimpse.SignalR;

public class IndexerHub : Hub<IIndexerClient>
{
    public const string IndexerProgressPrefix = "indexer-progress:";

    private readonly IIndexerProgressState _indexerProgressState;
    private readonly IManagerModelProvider _managerModelProvider;

    public IndexerHub(IIndexerProgressState indexerProgressState, IManagerModelProvider managerModelProvider)
    {
        _indexerProgressState = indexerProgressState;
        _managerModelProvider = managerModelProvider;
    }

    /// <summary>
    /// The progress snapshot is read before the connection joins the group named by the prefix plus
    /// the file path, for example "indexer-progress:/clips/a.mov".
    /// </summary>
    public async Task<ProgressState> ObserveFile(string filePath)
    {
        var progress = _indexerProgressState.GetProgress(filePath);
        await Groups.AddToGroupAsync(Context.ConnectionId, IndexerProgressPrefix + filePath);
        return progress;
    }

    public async Task<Discontinuity> Advance(string path, bool open, double position)
    {
        var managerModel = _managerModelProvider.GetManagerModelForFile(new FileIdentifier(path, open));
        // A file with no manager model yields Discontinuity(0, 0) instead of an error.
        if (managerModel == null)
        {
            return new Discontinuity(0, 0);
        }

        var discontinuity = await managerModel.Advance(position);
        return discontinuity;
    }


}
