/*
 * Reads a sidecar subtitle container and converts its first subtitle stream to WebVTT, passing the
 * converted bytes to an IMediaWriter. The constructor opens a reader, either from a preloaded
 * stream context or from a file path, and sets its timing from the video's properties. It then
 * starts indexing and builds a converter for subtitle stream 0. GetSubtitleVtt pumps reader
 * samples into the converter and converter output to the writer. It then flushes the converter,
 * pumps again and ends indexing. Dispose releases the reader, ends and releases the converter, and
 * then releases the stream context.
 */
using System;
using System.Threading;
using Obratia.Dib;
using Obratia.Glimpse.Core.DataAccess;
using Obratia.Glimpse.Core.Models;

namespace Obratia.Glimpse.Core;

public class SidecarSubtitleModel : IDisposable
{
    private readonly IMediaWriter _mediaWriter;
    private readonly CancellationToken _cancellationToken;
    private readonly CContainerReader _reader;
    private readonly CSubtitleConverter _ciemConverter;
    /// <summary>
    /// The stream context model is kept for the reader's whole lifetime and is released last in
    /// Dispose.
    /// </summary>
    private readonly ContainerStreamContextModel _containerStreamContextModel;

    /// <summary>
    /// Settings of the SCC reader, which this Dib wrapper names no class for.
    /// </summary>
    private static class SccContainerReader
    {
        public static readonly PropertyName TimeScale = PropertyName.Create("timeScale");
        public static readonly PropertyName FrameDuration = PropertyName.Create("frameDuration");
        public static readonly PropertyName DropFrame = PropertyName.Create("dropFrame");
        public static readonly PropertyName IgnoreDropFrameSeparators = PropertyName.Create("ignoreDropFrameSeparators");
    }

    public SidecarSubtitleModel(IMediaWriter mediaWriter, GlimPath path, CancellationToken cancellationToken,
        IDataAccessFacade dataAccessFacade, CVideoProperties videoProperties)
    {
        _mediaWriter = mediaWriter;
        _cancellationToken = cancellationToken;

        try
        {
            if (path is PreloadablePath preloadablePath)
            {
                _containerStreamContextModel = dataAccessFacade.GetContextStream(preloadablePath);
                // Only this local context wrapper is released at the end of the block; the model
                // that owns the stream stays alive until Dispose.
                using var containerContext = _containerStreamContextModel.GetStreamContext();
                _reader = CContainerReader.Create(containerContext);
            }
            else
            {
                _reader = CContainerReader.Create(path.Path);
            }

            if (_reader == null) throw new CreationException();

            var timeScale = videoProperties.GetTimeScale();
            var frameDuration = videoProperties.GetFrameDuration();
            var frameRateAsDouble = videoProperties.GetFrameRate().ToDouble();
            // True for non-integral frame rates. For example, 29.97 floors to 29 and ceils to 30,
            // giving true, while 25.0 gives false.
            var dropFrame = (int)Math.Floor(frameRateAsDouble) != (int)Math.Ceiling(frameRateAsDouble);

            _reader.SetProperty(SccContainerReader.TimeScale, timeScale).Check();
            _reader.SetProperty(SccContainerReader.FrameDuration, frameDuration).Check();
            _reader.SetProperty(SccContainerReader.DropFrame, dropFrame).Check();
            _reader.SetProperty(SccContainerReader.IgnoreDropFrameSeparators, true).Check();
            _reader.SetProperty(ContainerProperty.TtmlContainerReader.SubtitleSegmentation, false).Check();

            // Indexing must start before the subtitle media are counted. It ends at the close of
            // GetSubtitleVtt.
            _reader.BeginIndex().Check();

            if (_reader.GetSubtitleMediaCount() < 1)
            {
                throw new CreationException();
            }

            // Only subtitle stream 0 is used; Read also reads and writes index 0.
            using var subtitleProperties = _reader.GetSubtitleProperties(0) ?? throw new CreationException();
            _ciemConverter = CreateCiemConverter(subtitleProperties);
        }
        catch
        {
            // The caller gets no model to dispose, so what was created before the failure is released here.
            Dispose();
            throw;
        }
    }

    public void GetSubtitleVtt()
    {
        // The first pass runs until the reader and the converter both have nothing more to give.
        Read();

        // A null sample marks the end of input, and Drain flushes what the converter still holds.
        // The second Read collects that remaining output.
        _ciemConverter.WriteSample(null).Check();
        _ciemConverter.Drain().Check();

        Read();
        _reader.EndIndex().Check();
    }

    /// <summary>
    /// Each iteration first writes any converted output, then feeds one input sample. The loop
    /// stops when an iteration does neither, or when cancellation is requested. Cancellation ends
    /// the loop without throwing, so GetSubtitleVtt still goes on to flush.
    /// </summary>
    private unsafe void Read()
    {
        bool didRead;
        do
        {
            didRead = false;

            _ciemConverter.ReadSample(0, out var subtitleSample).Check();

            if (subtitleSample != null)
            {
                didRead = true;
                using (var lockedDataRef = subtitleSample.GetLockedDataReference())
                {
                    var ptr = lockedDataRef.GetData();
                    // The span points into locked native memory, so it is used only inside the
                    // using block, while the data reference is held.
                    var bytes = new ReadOnlySpan<byte>(ptr.ToPointer(), lockedDataRef.GetLength());
                    _mediaWriter.Write(bytes);

                    subtitleSample.Dispose();
                }
            }

            _reader.ReadSubtitleSample(0, out subtitleSample).Check();
            if (subtitleSample != null)
            {
                _ciemConverter.WriteSample(0, subtitleSample).Check();
                didRead = true;
                subtitleSample.Dispose();
            }
        } while (didRead && !_cancellationToken.IsCancellationRequested);
    }

    private static CSubtitleConverter CreateCiemConverter(CSubtitleProperties subtitleProperties)
    {
        // AddInputMedia must come before Begin, and all properties are set before both. Output is
        // VTT with normalized regions and line numbers.
        var ciemConverter = CSubtitleConverterInventory.CreateInstance(FilterType.CiemConverter);
        if (ciemConverter == null) throw new CreationException();

        ciemConverter.SetProperty(CodeBookProperty.MediaFilter.OutputFormat, SubtitleFormat.VTT).Check();
        ciemConverter.SetProperty(CodeBookProperty.CiemConverter.NormalizeRegions, true).Check();
        ciemConverter.SetProperty(CodeBookProperty.CiemConverter.VttUseLineNumbers, true).Check();
        ciemConverter.AddInputMedia(subtitleProperties).Check();
        ciemConverter.Begin().Check();

        return ciemConverter;
    }

    /// <summary>
    /// Each field is null-checked because the constructor calls Dispose after a failure at any
    /// step.
    /// </summary>
    public void Dispose()
    {
        _reader?.Dispose();
        _ciemConverter?.End().Check();
        _ciemConverter?.Dispose();
        _containerStreamContextModel?.Dispose();
    }
}
