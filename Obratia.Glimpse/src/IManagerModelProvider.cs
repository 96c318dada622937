/*
 * Gets the manager model for a file and tries to unload a file, with an optional callback.
 */
using System;
using Obratia.Glimpse.Core;

namespace Obratia.Glimpse
{
    public interface IManagerModelProvider
    {
        IManagerModel GetManagerModelForFile(FileIdentifier file);
        bool TryUnloadFile(FileIdentifier file, Action<FileIdentifier>? unloaded = null);
    }
}
