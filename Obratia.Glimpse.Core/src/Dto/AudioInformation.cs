using Obratia.Dib;

namespace Obratia.Glimpse.Core.Dto
{
    /// <summary>
    /// Represents the metadata structure for the audio elements (including channel labels, channels count and surround compatibility).
    /// </summary>
    public class AudioInformation
    {
        public int Channels { get; }

        public string[] ChannelLabels { get; }

        /// <summary>
        /// Stored as passed in. Nothing here ties its length to Channels.
        /// </summary>
        public string[] MappedChannelLabels { get; }

        /// <summary>
        /// Settable. MediaProperties.Create sets it to "All Channels" for the combined multi-track
        /// PCM entry.
        /// </summary>
        public string? Description { get; set; }

        public AudioInformation(int channels, string[] channelLabels, string[] mappedChannelLabels)
        {
            Channels = channels;
            ChannelLabels = channelLabels;
            MappedChannelLabels = mappedChannelLabels;
        }

        /// <summary>
        /// Usually used for the multichannel PCM of the input 
        /// </summary>
        /// <param name="audioProperties"><see cref="CAudioProperties"/> with properties of the input signal.</param>
        /// <param name="mappedChannelLabels"><see cref="string"/> array where identifiers are the Ars channel labels and indexes are the surround dm targets.</param>
        public static AudioInformation FromCAudioProperties(CAudioProperties audioProperties, string[] mappedChannelLabels)
        {
            // Labels are stored in native channel-index order. Each lookup result goes through
            // ResultEx.Check before its identifier is used.
            int channels = audioProperties.GetChannels();
            var channelLabels = new string[channels];
            for (int channelIndex = 0; channelIndex < channels; channelIndex++)
            {
                ResultEx.Check(audioProperties.GetChannelLabel(channelIndex, out var speakerId));
                channelLabels[channelIndex] = CAudioProperties.GetSpeakerIdentifier(speakerId);
            }

            return new AudioInformation(channels, channelLabels, mappedChannelLabels);
        }
    }
}
