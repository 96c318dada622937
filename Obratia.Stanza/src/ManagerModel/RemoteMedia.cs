/*
 * Pairs an address with a collection of loaded media entries.
 */
using System.Collections.Generic;

namespace Obratia.Stanza.ManagerModel;

public class RemoteMedia
{
    #region Fields

    public string Address { get; set; }
    /// <summary>
    /// Entries are structs, so an element read from this collection is a copy, and editing it
    /// leaves the stored entry unchanged.
    /// </summary>
    public ICollection<LoadedMedia> LoadedMedia { get; set; }

    #endregion
    #region Constructors

    public RemoteMedia(string address, ICollection<LoadedMedia> loadedMedia)
    {
        Address = address;
        this.LoadedMedia = loadedMedia;
    }
    #endregion
}
