/*
 * Gives native container code a stream context whose open-for-read callback turns stream names
 * into readable streams. Each name is resolved to a physical path; preloadable paths come from the
 * data access layer, and other paths are opened as local files. Every context opened this way is
 * kept and disposed together when this object is disposed, so this object should be disposed only
 * after native reading has finished.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Obratia.Dib;
using Obratia.Glimpse.Core.DataAccess;

namespace Obratia.Glimpse.Core.Models.CompositionContainer;

public class CompositionContainerStreamContext : IDisposable
{
    /// <summary>
    /// Kept in a field so the delegate handed to native code stays reachable for this object's
    /// lifetime.
    /// </summary>
    private readonly CContainerStreamContext.OpenCallback _openForReadCallback;
    private readonly IDataAccessFacade _dataAccessFacade;
    private readonly IPhysicalPathResolver _physicalPathResolver;

    private readonly ICollection<IDisposable> _relatedContexts;

    public CompositionContainerStreamContext(
        IDataAccessFacade dataAccessFacade,
        IPhysicalPathResolver physicalPathResolver)
    {
        _dataAccessFacade = dataAccessFacade;
        _physicalPathResolver = physicalPathResolver;
        _openForReadCallback = this.OpenForReadCallback;
        _relatedContexts = new List<IDisposable>();
    }

    private nint OpenForReadCallback(nint context, nint name)
    {
        // Reads the native name as text and resolves it to a physical path.
        using var streamName = new CString(name, false);
        var path = streamName.GetChars();
        var glimPath = _physicalPathResolver.ResolvePath(path);

        if (glimPath is PreloadablePath preloadablePath)
        {
            var contextStreamModel = _dataAccessFacade.GetContextStream(preloadablePath);
            _relatedContexts.Add(contextStreamModel);
            // The managed wrapper is disposed on return, after Acquire; its owning context stays
            // in _relatedContexts until Dispose.
            using var stream = contextStreamModel.GetStream();
            stream.Acquire();
            var streamPtr = CSwigStream.getCPtr(stream);
            return streamPtr.Handle;
        }

        var localFileStreamContext = new LocalFileStreamContext(glimPath);
        _relatedContexts.Add(localFileStreamContext);
        using var localFileStream = localFileStreamContext.GetStream();
        localFileStream.Acquire();
        var localFileStreamPtr = CSwigStream.getCPtr(localFileStream);
        return localFileStreamPtr.Handle;
    }

    private CSwigStream GetStream()
    {
        CSwigStream.WriteCallback? writeCallback = null;
        var stream = new CSwigStream(writeCallback);
        return stream;
    }

    public CContainerStreamContext GetStreamContext()
    {
        // Each call creates a new context that shares the one open callback, so streams opened
        // through any of these contexts are collected here.
        using var stream = this.GetStream();
        var context = new CContainerStreamContext(stream);
        context.SetOpenForReadCallback(_openForReadCallback, nint.Zero);
        return context;
    }

    // IDisposable
    public void Dispose()
    {
        // Disposes every stream context the callback has opened, in opening order.
        foreach (var context in _relatedContexts)
        {
            context.Dispose();
        }
    }
}
