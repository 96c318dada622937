/*
 * Turns a TTML file into a transparent overlay video with two workflow scripts run one after the
 * other. The first rewrites the input TTML into a second TTML with the offset and optional
 * watermark applied. The second renders that file's subtitles as bitmaps into a .mov with an alpha
 * channel. The caller's progress range is split between the two runs, and each run's progress goes
 * to the given calculator together with its own sub-range.
 */
using System.Globalization;
using System.Runtime.InteropServices;
using Obratia.Stanza.Converters.Workflow;

namespace Obratia.Stanza.Converters
{
    public class OverlayCreator
    {
        public async Task CreateOverlay(
            string preTtml,
            string sourceTtml,
            string overlayVideo,
            int duration,
            int scale,
            int width,
            int height,
            double offset,
            Action<uint, uint, float> calculator,
            uint start,
            uint end,
            int delay,
            CancellationToken canceller,
            bool demo)
        {
            // The first script takes two fifths of the range, so 0 to 100 gives 40 and 10 to 20
            // gives 14. end must not be below start, because the uint subtraction would wrap.
            var middle = (end - start) * 2 / 5 + start;

            // This must finish first, because the overlay script reads sourceTtml, which
            // UpdateTtml writes.
            await UpdateTtml(preTtml, sourceTtml, offset, calculator, start, middle, delay, canceller, demo);
            await CreateOverlay(sourceTtml, overlayVideo, duration, scale, width, height, calculator, middle, end,
                delay, canceller);
        }

        public static async Task UpdateTtml(string preTtml, string sourceTtml, double offset, Action<uint, uint, float> calculater, uint start, uint end, int delay, CancellationToken cancellationToken, bool demo)
        {
            // The offset is negated and written with en-US culture, so the script always gets a
            // dot as the decimal separator.
            var updateScript = $@"
            var ttml_reader = new ContainerReader ({WflTools.GetScriptPath(preTtml)});
            var writer = new ContainerWriter ({WflTools.GetScriptPath(sourceTtml)}, 'sdoc');
            var ciem = new SubtitleConverter('ciem');
            ciem.SubtitleTtmlProfile = 5;
            {(demo ? "ciem.SubtitleApplyWatermark = true;" : "")}
            ciem.CaptionOffsetTime = {(-1.0 * offset).ToString("G", CultureInfo.CreateSpecificCulture("en-US"))};
            ciem.OutputFormat = 'ttml';
            ttml_reader.tracks.subtitle[0]->ciem->writer;";

            await WflTools.RunScriptAsync(updateScript, (x) => calculater(start, end, x), cancellationToken, delay,
                preTtml);
        }

        private async Task CreateOverlay(
            string sourceTtml,
            string overlayVideo,
            int duration,
            int scale,
            int width,
            int height,
            Action<uint, uint, float> calculator,
            uint start,
            uint end,
            int delay,
            CancellationToken cancellationToken)
        {
            var compression = "appr";
            // Picks the compressor per platform: macOS uses 'vtbx' and every other platform uses
            // 'appr'.
            if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
            {
                compression = "vtbx";
            }

            var createOverlayScript = $@"
            var reader = new ContainerReader ({WflTools.GetScriptPath(sourceTtml)});
            var writer = new ContainerWriter ({WflTools.GetScriptPath(overlayVideo)}, 'mov ');
            writer.AlphaChannel = true;
            var width = {width};
            var height = {height};

            var ttbm = new SubtitleConverter ('ttbm');
            ttbm.BitmapWidth = width;
            ttbm.BitmapHeight = height;

            var bmvc = new MediaFilter ('bmvc');
            bmvc.VariableFrameDuration = false;
            bmvc.TimeScale = {scale};
            bmvc.FrameDuration = {duration};

            var vc = new VideoCompressor ('{compression}');
            vc.OutputFormat = 'ap4h';
            vc.PreserveAlpha = true;

            reader.tracks.subtitle[0]->ttbm->bmvc->vc->writer;";
            await WflTools.RunScriptAsync(createOverlayScript, (x) => calculator(start, end, x), cancellationToken, delay, sourceTtml);
        }
    }
}
