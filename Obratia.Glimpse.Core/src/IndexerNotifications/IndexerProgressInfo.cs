using System.Collections.Generic;
using Obratia.Glimpse.Core.Models;

namespace Obratia.Glimpse.Core.IndexerNotifications;

/// <summary>
/// One progress report of a file's indexer: Progress in percent, IndexState one of the CIndexer
/// states, and the gaps the indexer found so far.
/// </summary>
public record IndexerProgressInfo(string Path, double Progress, uint IndexState, IReadOnlyCollection<Discontinuity> Discontinuities);
