/*
 * Encodes video samples into PNG frames: each input passes through a converter, either an RGBA
 * converter or one built for the chosen video scope, then through a PNG compressor whose output
 * properties configure the writer. Process pulls converted samples one at a time, compresses each
 * synchronously and hands the result to WriteVideoSample. Drain flushes the scope, then the
 * converter, then writes what remains before the base drains.
 */
using Obratia.Dib;
using Obratia.Glimpse.Core.Hls;

namespace Obratia.Glimpse.Core.Models;

public class HighResolutionPngVideoMediaModel : VideoMediaModel
{
    /// <summary>
    /// Video converter.
    /// </summary>
    private readonly CVideoConverter? _converter;

    /// <summary>
    /// Video compressor.
    /// </summary>
    private readonly CVideoCompressor _compressor;

    public HighResolutionPngVideoMediaModel(CVideoProperties outputProperties, FileStreamModel mediaStream, VideoScope videoScope):base(mediaStream)
    {

        if (videoScope != VideoScope.None)
        {
            CreateVideoScope(outputProperties, videoScope, true, out _converter);
        }
        else
        {
            _converter = FilterFactory.GetRgbaConverter(outputProperties);
        }

        // The compressor is created from the converter, so the converter must exist first.
        _compressor = FilterFactory.GetPngCompressor(_converter);

        using var compressedProps = _compressor.GetOutputProperties();

        StartWriter(ContainerFormat.Video, compressedProps);

    }

    public override void Dispose()
    {
        _compressor.Dispose();

        _converter?.Dispose();

        base.Dispose();
    }

    public override void Drain()
    {
        DrainVideoScope(_converter);

        ResultEx.Check(_converter!.Drain());
        
        Process();

        base.Drain();
    }

    public override void Write(CVideoSample sample)
    {
        if (HasVideoScope)
        {
            PreprocessVideoScope(sample, _converter!, Process);
            return;
        }

        ResultEx.Check(_converter!.WriteSample(0, sample));

        Process();


    }

    private void Process()
    {
        while (_converter is not null)
        {
            ResultEx.Check(_converter.ReadSample(0, out var videoSample));
            if (videoSample is null)
                break;
    
            ResultEx.Check(_compressor.WriteSample(videoSample));
            // Blocks until the compressor has output, so each converted sample is compressed
            // before the next one is read.
            _compressor.WaitForOutputMedia();

            ResultEx.Check(_compressor.ReadSample(out var compressedSample));
            videoSample.Dispose();

            WriteVideoSample(compressedSample);

            compressedSample.Dispose();
        }
    }
}
