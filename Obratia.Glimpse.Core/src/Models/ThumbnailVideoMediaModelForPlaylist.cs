/*
 * Runs video samples through a ThumbnailVideoPipeline and passes each compressed result to a
 * callback supplied by the caller, with no file writer involved.
 */
using System;
using Obratia.Dib;

namespace Obratia.Glimpse.Core.Models
{
    public class ThumbnailVideoMediaModelForPlaylist : IVideoMediaModel
    {
        private readonly ThumbnailVideoPipeline _pipeline;
        private readonly Action<CVideoSample> _onWrite;

        public ThumbnailVideoMediaModelForPlaylist(
            CVideoProperties outputProperties,
            Action<CVideoSample> onWrite)
        {
            _pipeline = new ThumbnailVideoPipeline(outputProperties, WriteVideoSample);
            _onWrite = onWrite;
        }

        public void Dispose()
        {
            _pipeline.Dispose();
        }

        public void Drain()
        {
            _pipeline.Drain();
        }

        public void Write(CVideoSample sample)
        {
            _pipeline.Write(sample);
        }

        private void WriteVideoSample(CVideoSample sample)
        {
            // With a null callback the output is dropped. The pipeline disposes each sample right
            // after this returns, so the callback should not use it afterwards.
            _onWrite?.Invoke(sample);
        }
    }
}
