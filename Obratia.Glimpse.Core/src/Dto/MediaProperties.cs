/*
 * Collects descriptive properties of each video, audio and subtitle track and of the container
 * from a CContainerReader into trees of Item. Create walks each track kind by index and turns
 * native property sets into Item arrays through PropertiesExt.GetProperties. It also builds an
 * AudioInformation with surround labels for each audio track. The container set gets a duration
 * entry and a shortened references list before conversion.
 */
using Obratia.Dib;
using Obratia.Glimpse.Core.Models;
using System.Collections.Generic;

namespace Obratia.Glimpse.Core.Dto
{
    /// <summary>
    /// One node of a property tree; Children holds the nested properties.
    /// </summary>
    public class Item
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public string Description { get; set; }
        public Item[] Children { get; set; }

        public Item(string name, string value, string description, Item[] children)
        {
            Name = name;
            Value = value;
            Description = description;
            Children = children;
        }
    }

    public class MediaProperties
    {
        /// <summary>
        /// Holds one entry per audio track, plus an "All Channels" entry when the reader holds
        /// multi-track PCM, so it can be longer than AudioProperties.
        /// </summary>
        public List<AudioInformation> AudioInformation { get; }

        public IReadOnlyCollection<Item[]> VideoProperties { get; }

        public IReadOnlyCollection<Item[]> AudioProperties { get; }

        public IReadOnlyCollection<Item[]> SubtitleProperties { get; }

        public Item[] ContainerProperties { get; }

        public MediaProperties(List<AudioInformation> audioInformation,
            IReadOnlyCollection<Item[]> videoProperties,
            IReadOnlyCollection<Item[]> audioProperties,
            IReadOnlyCollection<Item[]> subtitleProperties,
            Item[] containerProperties)
        {
            AudioInformation = audioInformation;
            VideoProperties = videoProperties;
            AudioProperties = audioProperties;
            SubtitleProperties = subtitleProperties;
            ContainerProperties = containerProperties;
        }

        /// <summary>
        /// Created once and reused by every Create call.
        /// </summary>
        private static readonly PropertyName DurationPropertyName = PropertyName.Create("duration");

        public static MediaProperties Create(CContainerReader reader, SurroundChannelMapper surroundChannelMapper)
        {
            int videoCount = reader.GetVideoMediaCount();
            int audioCount = reader.GetAudioMediaCount();
            int subtitleCount = reader.GetSubtitleMediaCount();

            var videoProperties = new List<Item[]>();

            for (int i = 0; i < videoCount; i++)
            {
                // Each native wrapper is disposed at the end of its loop pass, after its
                // properties have been copied into Items.
                using var cVideoProperties = reader.GetVideoProperties(i);
                using var properties = cVideoProperties.GetDescriptiveRepresentation();
                videoProperties.Add(PropertiesExt.GetProperties("video", properties));
            }

            var audioProperties = new List<Item[]>();

            var audioInformation = new List<AudioInformation>();
            for (int i = 0; i < audioCount; i++)
            {
                using var cAudioProperties = reader.GetAudioProperties(i);
                using var properties = cAudioProperties.GetDescriptiveRepresentation();
                audioProperties.Add(PropertiesExt.GetProperties("audio", properties));

                // The boolean result is not used; the mapped labels from the out parameter are
                // stored either way.
                surroundChannelMapper.IsMappableToSurround(cAudioProperties, out var mappedChannelLabels);
                audioInformation.Add(Dto.AudioInformation.FromCAudioProperties(cAudioProperties, mappedChannelLabels));
            }

            // This entry is added after the per-track entries, so it is the last one in the list.
            if (IndexerModel.IsMultiTrackPcm(reader, out var multiTrackPcmProperties))
            {
                surroundChannelMapper.IsMappableToSurround(multiTrackPcmProperties, out var mappedChannelLabels);
                var allChannelsInformation = Dto.AudioInformation.FromCAudioProperties(multiTrackPcmProperties, mappedChannelLabels);
                allChannelsInformation.Description = "All Channels";
                audioInformation.Add(allChannelsInformation);
            }

            // The null-conditional call skips disposal when the out value is null.
            multiTrackPcmProperties?.Dispose();

            var subtitleProperties = new List<Item[]>();
            for (int i = 0; i < subtitleCount; i++)
            {
                using var cSubtitleProperties = reader.GetSubtitleProperties(i);
                using var properties = cSubtitleProperties.GetDescriptiveRepresentation();
                subtitleProperties.Add(PropertiesExt.GetProperties("subtitle", properties));
            }

            using var cContainerProperties = reader.GetDescriptiveRepresentation();
            // The duration in milliseconds is stored in the container set, so it appears among the
            // container Items.
            using var durationValue = CMediaProperties.MillisecondsToTime(reader.GetDurationInMilliseconds());
            ResultEx.Check(cContainerProperties.SetProperty(DurationPropertyName, durationValue));

            using var referencesProperty = new CString("references");
            using var referencesVariant = cContainerProperties.GetProperty(referencesProperty);
            using var referencesVariantArray = referencesVariant?.ToVariantArray();

            // A references list of more than 128 entries is replaced by a single "..." string.
            // When the property or its array form is null, the set is left unchanged.
            if (referencesVariantArray != null && referencesVariantArray.GetCount() > 128)
            {
                using var moreProperty = new CString("...");
                using var moreVariant = new CVariant(moreProperty);

                ResultEx.Check(cContainerProperties.SetProperty(referencesProperty, moreVariant));
            }

            var containerProperties = PropertiesExt.GetProperties("container", cContainerProperties);

            return new MediaProperties(audioInformation, videoProperties, audioProperties, subtitleProperties, containerProperties);
        }
    }
}
