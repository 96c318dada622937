/*
 * Chains a resize converter, a format converter and a JPEG compressor to turn video samples into
 * compressed thumbnails. The constructor decides whether resizing comes before or after format
 * conversion, exposed as First and Second, and the compressor reads from whichever stage runs
 * second. Write and Drain push samples through First into Second, then Process pumps Second's
 * output into the compressor and hands each compressed sample to the callback. Drain must follow
 * the last Write to flush samples still buffered in each stage.
 */
using System;
using Obratia.Dib;

namespace Obratia.Glimpse.Core.Models
{
    public class ThumbnailVideoPipeline: IDisposable
    {
        private readonly CVideoConverter _converter;
        /// <summary>
        /// True when the resizer accepts the target format directly, so resizing can run before
        /// conversion.
        /// </summary>
        private readonly bool _resizerFirst;
        private readonly CVideoConverter _resizer;
        private readonly CVideoCompressor _compressor;
        public CVideoFilter First => _resizerFirst ? _resizer : _converter;
        public CVideoFilter Second => _resizerFirst ? _converter : _resizer;
        public CVideoCompressor Compressor => _compressor;

        private readonly Action<CVideoSample> _writeVideoSample;

        public ThumbnailVideoPipeline(CVideoProperties outputProperties, Action<CVideoSample> writeVideoSample)
        {
            _writeVideoSample = writeVideoSample;

            _resizer = CVideoConverterInventory.CreateInstance(FilterType.ResizeConverter);
            using (var inputProperties = _resizer?.GetInputFormats())
            {
                // With no resizer or no input formats, construction stops here with converter and
                // compressor null. First is then null, and Process returns at once without a
                // compressor.
                if (inputProperties == null)
                    return;

                _resizerFirst = inputProperties.ContainsValue(outputProperties.GetFormat());
                if (_resizerFirst)
                {
                    // Resizer first: it is set to the output properties, the converter is built
                    // from the resizer's output, and the compressor follows the converter.
                    FilterFactory.ConfigureResizer(_resizer, outputProperties);
                    using (var properties = _resizer?.GetOutputProperties())
                    {
                        _converter = FilterFactory.GetVideoConverter(properties);
                        _compressor = FilterFactory.GetJpegCompressor(_converter);
                    }
                }
                else
                {
                    // Converter first: it converts to the output properties, the resizer is
                    // configured from its output, and the compressor follows the resizer.
                    _converter = FilterFactory.GetVideoConverter(outputProperties);
                    using (var properties = _converter?.GetOutputProperties())
                    {
                        FilterFactory.ConfigureResizer(_resizer, properties);
                        _compressor = FilterFactory.GetJpegCompressor(_resizer);
                    } 
                }
            }
        }

        public void Dispose()
        {
            _converter?.End().Check();
            _converter?.Dispose();

            _compressor?.End().Check();
            _compressor?.Dispose();

            _resizer?.End().Check();
            _resizer?.Dispose();
        }

        public void Write(CVideoSample sample)
        {
            First?.WriteSample(0, sample);
            // First is read until it gives no more samples; each one is written to Second and then
            // disposed here.
            while (true)
            {
                CVideoSample convertedSample = null;
                First?.ReadSample(0, out convertedSample);
                if (convertedSample == null)
                    break;

                Second?.WriteSample(0, convertedSample);
                convertedSample.Dispose();
            }

            Process();
        }

        public void Drain()
        {
            First?.Drain();
            while (true)
            {
                CVideoSample convertedSample = null;
                First?.ReadSample(0, out convertedSample);
                if (convertedSample == null)
                    break;

                Second?.WriteSample(0, convertedSample);
                convertedSample.Dispose();
            }

            // Second drains only after First's leftovers have reached it, and the compressor
            // drains only after Second's output has been pumped in, so buffered samples flow
            // onward before the next stage is flushed.
            Second?.Drain();
            Process();

            Compressor?.Drain();
            Process();
        }

        /// <summary>
        /// Any ready compressed sample goes to the callback and is disposed. When none is ready,
        /// one sample from Second is fed to the compressor. The loop ends when neither has anything
        /// left, or at once without a compressor.
        /// </summary>
        private void Process()
        {
            while (Compressor != null)
            {
                CVideoSample compressedSample;
                Compressor.ReadSample(0, out compressedSample).Check();
                if (compressedSample != null)
                {
                    _writeVideoSample.Invoke(compressedSample);
                    compressedSample.Dispose();
                }
                else
                {
                    CVideoSample sample = null;
                    Second?.ReadSample(0, out sample);
                    if (sample == null)
                    {
                            break;
                    }
                    Compressor?.WriteSample(sample);
                    sample.Dispose();
                }
            }
        }
    }
}
