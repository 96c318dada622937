/*
 * Wraps a SerialDisposable behind a typed Value, so assigning a new value disposes the previous
 * one.
 */
using System;
using System.Reactive.Disposables;

namespace Obratia.Glimpse.Core;

public class GenericSerialDisposable<T> : IDisposable where T : IDisposable
{
    public T Value
    {
        // Cast through object because SerialDisposable stores a plain IDisposable.
        get => (T)(object)_serialDisposable.Disposable;
        set => _serialDisposable.Disposable = value;
    }

    public void Dispose()
    {
        _serialDisposable.Dispose();
    }

    private readonly SerialDisposable _serialDisposable = new();
}
