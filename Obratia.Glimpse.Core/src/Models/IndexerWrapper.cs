using System;

namespace Obratia.Glimpse.Core.Models;

/// <summary>
/// Wraps an indexer model together with the disposable that owns it
/// </summary>
public class IndexerWrapper : IDisposable
{
	/// <summary>
	/// Gets the indexer 
	/// </summary>
	public IndexerModel Indexer => _indexerModel;
	private readonly IndexerModel _indexerModel;
	/// <summary>
	/// When null, Dispose does nothing.
	/// </summary>
	private readonly IDisposable? _parentDisposable;

	/// <summary>
	/// Initializes a new instance of the <see cref="IndexerWrapper"/> class.
	/// </summary>
	/// <param name="indexerModel">The indexer model.</param>
	/// <param name="parentDisposable">The parent disposable.</param>
	public IndexerWrapper(IndexerModel indexerModel, IDisposable? parentDisposable)
	{
		_indexerModel = indexerModel;
		_parentDisposable = parentDisposable;
	}

	/// <summary>
	/// Performs application-defined tasks associated with freeing, releasing, or
	/// resetting unmanaged resources.
	/// </summary>
	public void Dispose()
	{
		// Only the parent is released, never the model itself. Each call forwards again, so
		// repeated disposal depends on the parent tolerating it.
		_parentDisposable?.Dispose();
	}
}
