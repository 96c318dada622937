/*
 * Passes audio through the base class's 16-bit little-endian format converter into a watermark
 * analysis filter and reports any detected watermark as properties. The constructor configures and
 * begins the filter, Write feeds one sample at a time, and Dispose ends the filter before
 * disposing the base class.
 */
using System.Collections.Generic;

using Obratia.Dib;
using Obratia.Glimpse.Core.Dto;
using Obratia.Glimpse.Core.Models.Audio;

namespace Obratia.Glimpse.Core.Models
{
    public class WatermarkAnalyzer : AudioAnalyzer
    {
        private readonly CAudioAnalyzer _nielsenAnalyzer;

        public WatermarkAnalyzer(AudioContext audioContext)
            : base(AudioFormat.Int16L, audioContext)
        {
            // Throws when the inventory cannot supply the filter.
            _nielsenAnalyzer = CAudioAnalyzerInventory.CreateInstance(FilterType.NielsenWatermarkAnalyzer)
                ?? throw new CreationException();

            using (CAudioProperties outputProps = FormatConverter.GetOutputProperties())
            using (var props = new CAudioProperties(outputProps))
            {
                // If no channel is labelled left, channel 0 is relabelled as left before the
                // format is given to the filter.
                bool hasLeft = false;
                for (int i = 0; i < props.GetChannels(); ++i)
                {
                    if (props.GetChannelLabel(i) == CAudioProperties.Left)
                    {
                        hasLeft = true;
                        break;
                    }
                }

                if (!hasLeft)
                {
                    ResultEx.Check(props.SetChannelLabel(0, CAudioProperties.Left));
                }

                // 16 matches the Int16L format passed to the base class.
                ResultEx.Check(props.SetProperty(CodeBookProperty.NielsenWatermarkAnalyzer.SourceBitDepth, 16));
                ResultEx.Check(_nielsenAnalyzer.SetInputProperties(props));
                ResultEx.Check(_nielsenAnalyzer.Begin());
            }
        }

        public override void Dispose()
        {
            ResultEx.Check(_nielsenAnalyzer.End());
            _nielsenAnalyzer.Dispose();

            base.Dispose();
        }

        /// <summary>
        /// An iterator: nothing runs, including the conversion, until the result is enumerated, so
        /// callers must enumerate it for the sample to be analysed. It yields at most one property
        /// array, and none when the converter or filter gives no output or the analysis has no
        /// matching element.
        /// </summary>
        public IEnumerable<Item[]> Write(CAudioSample audioSample)
        {
            ResultEx.Check(FormatConverter.WriteSample(audioSample));

            ResultEx.Check(FormatConverter.ReadSample(out CAudioSample? convertedSample));
            if (convertedSample is null)
            {
                yield break;
            }

            ResultEx.Check(_nielsenAnalyzer.WriteSample(convertedSample));
            long sampleDuration = convertedSample.GetDuration();
            convertedSample.Dispose();

            ResultEx.Check(_nielsenAnalyzer.ReadSample(out CAudioSample? analyzedSample));
            using CAnalysis? analysis = analyzedSample?.GetAnalysis();
            // The analysis is taken before the sample is disposed; the using keeps it alive until
            // the iterator finishes.
            analyzedSample?.Dispose();
            using CAnalysisElement? element = analysis?.GetElement(AnalysisType.Nielsen);
            if (element is null)
            {
                yield break;
            }
            
            using CProperties nielsenProps = element.GetDescriptiveRepresentation();
            yield return PropertiesExt.GetProperties(null, nielsenProps);
        }
    }
}
