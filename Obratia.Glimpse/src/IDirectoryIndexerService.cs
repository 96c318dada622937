/*
 * Returns file entries for a path under an alias, optionally forcing a refresh.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Obratia.Glimpse.SignalR;

public interface IDirectoryIndexerService
{
    Task<IEnumerable<FileInfoDto>> GetDirectoryIndex(string alias, string path, bool forceRefresh = false);
}
