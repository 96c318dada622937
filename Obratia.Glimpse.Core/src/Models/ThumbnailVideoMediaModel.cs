/*
 * Writes video samples as thumbnails into the base media model's file stream. Each sample goes
 * through a ThumbnailVideoPipeline, which passes its compressed output to the base class's
 * WriteVideoSample. The writer starts with the compressor's output properties, and Drain flushes
 * the pipeline before the base class drains.
 */
using Obratia.Dib;

namespace Obratia.Glimpse.Core.Models
{
    public class ThumbnailVideoMediaModel : VideoMediaModel
    {
        private readonly ThumbnailVideoPipeline _pipeline;

        public ThumbnailVideoMediaModel(
            CVideoProperties outputProperties,
            FileStreamModel mediaStream)
            : base(mediaStream)
        {
            _pipeline = new ThumbnailVideoPipeline(outputProperties, WriteVideoSample);
            using (var properties = _pipeline.Compressor.GetOutputProperties())
            {
                StartWriter(ContainerFormat.Video, properties);
            }
        }

        public override void Dispose()
        {
            _pipeline.Dispose();
            base.Dispose();
        }

        public override void Drain()
        {
            _pipeline.Drain();
            base.Drain();
        }

        public override void Write(CVideoSample sample)
        {
            _pipeline.Write(sample);
        }
    }
}
