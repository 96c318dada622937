/*
 * Disposable byte sink that accepts either a native pointer with a length or a span.
 */
namespace Obratia.Glimpse.Core.Models;

using System;

public interface IMediaWriter : IDisposable
{
    int NativeWrite(nint data, int length, nint bytesWritten);

    void Write(ReadOnlySpan<byte> source);
}
