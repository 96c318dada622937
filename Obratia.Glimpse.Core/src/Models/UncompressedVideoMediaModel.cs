/*
 * Converts video samples to the output properties and writes them uncompressed in Y4M form through
 * the base media model. When the video scope is not None, CreateVideoScope builds the converter;
 * otherwise the factory's plain converter is used. Write and Drain both feed the converter and
 * then pump out every converted sample with Process, and Drain then drains the base class.
 */
using Obratia.Dib;
using Obratia.Glimpse.Core.Hls;

namespace Obratia.Glimpse.Core.Models
{
    public class UncompressedVideoMediaModel : VideoMediaModel
    {
        private readonly CVideoConverter _converter;

        public UncompressedVideoMediaModel(
            CVideoProperties outputProperties,
            FileStreamModel mediaStream,
            VideoScope videoScope)
            : base(mediaStream)
        {
            if (videoScope != VideoScope.None)
            {
                CreateVideoScope(outputProperties, videoScope, true, out _converter);
            }
            else
            {
                _converter = FilterFactory.GetVideoConverter(outputProperties);
            }

            // The writer is started with the converter's output properties, so the container
            // matches what Process will write.
            using (var properties = _converter.GetOutputProperties())
            {
                StartWriter(ContainerFormat.Y4M, properties);
            }
        }

        public override void Dispose()
        {
            _converter?.End().Check();
            _converter?.Dispose();
            base.Dispose();
        }

        public override void Drain()
        {
            // Draining the converter before Process ensures buffered frames reach the writer
            // before base.Drain runs.
            _converter.Drain().Check();
            Process();
            base.Drain();
        }

        public override void Write(CVideoSample sample)
        {
            _converter.WriteSample(0, sample).Check();
            Process();
        }

        /// <summary>
        /// Reads until the converter returns no sample; each converted sample is written and then
        /// disposed here.
        /// </summary>
        private void Process()
        {
            while (_converter != null)
            {
                CVideoSample convertedSample;
                _converter.ReadSample(0, out convertedSample).Check();
                if (convertedSample == null)
                    break;

                WriteVideoSample(convertedSample);
                convertedSample.Dispose();
            }
        }
    }
}
