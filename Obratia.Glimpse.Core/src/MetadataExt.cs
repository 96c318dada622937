using System.Reactive.Disposables;
using System.Reactive.Linq;
using Obratia.Dib;

namespace Obratia.Glimpse.Core
{
    internal static class MetadataExt
    {
        /// <summary>
        /// Creates any missing metadata, tiq userdata, tiq metadata and tiq message along the way,
        /// then appends the descriptor.
        /// </summary>
        public static void AddTiqDescriptor(CVideoSample sample, CTiqDescriptor tiqDescriptor)
        {
            // retrieve this sample's metadata
            var metadataOut = sample.GetMetadata();
            // if no metadata, create it and set it on the sample
            if (metadataOut is null)
            {
                metadataOut = new CMetadata();
                sample.SetMetadata(metadataOut);
            }

            // retrieve this sample's tiq userdata (container for tiq metadata)
            var userDataOut = metadataOut.GetElement(MetadataType.TiqUserData);
            // if no tiq userdata, create it
            if (userDataOut is null)
            {
                userDataOut = new CTiqUserData();
            }

            // retrieve tiq metadata from tiqUserData
            userDataOut.Extract(CTiqMetadata.Type, out var tiqMetadataIn);

            // if no tiq metadata, create it
            if (tiqMetadataIn is null)
            {
                tiqMetadataIn = new CTiqMetadata();
                userDataOut.Insert(tiqMetadataIn);
            }


            // The upcast result is used from here on, so the extracted reference can be disposed
            // right after; the message is read through tiqMetadataOut.
            var tiqMetadataOut = CTiqMetadata.Upcast(tiqMetadataIn);
            // Each Dispose here releases this method's own reference, while the object stays
            // reachable through its container.
            tiqMetadataIn.Dispose();

            // get tiq message from tiq metadata
            var tiqMessage = tiqMetadataOut.GetTiqMessage();

            // if we don't have one create it and set it
            if (tiqMessage is null)
            {
                tiqMessage = new CTiqMessage();
                tiqMetadataOut.SetTiqMessage(tiqMessage);
            }

            tiqMetadataOut.Dispose();

            // add descriptor to tiq message
            tiqMessage.AddDescriptor(tiqDescriptor);
            tiqMessage.Dispose();

            // add tiq userdata to metadata
            metadataOut.AddElement(userDataOut);
            userDataOut.Dispose();

            metadataOut.Dispose();
        }


        public static void AddTiqOriginalFrameDescriptor(CVideoSample sample)
        {
            var pictureType = sample.GetPictureType();

            using (var dataRef = sample.GetDataReference())
            {
                // Without a data reference there is no coded size, so no descriptor is added.
                if (dataRef is not null)
                {
                    var codedPictureSize = dataRef.GetLength();
                    int sampleIndex = sample.GetHint();
                    // The picture type is narrowed to a byte, and the sample's hint is recorded as
                    // the frame index.
                    var originalFrameDescriptor = new CTiqOriginalFrameDescriptor((byte)pictureType, codedPictureSize, sampleIndex);
                    AddTiqDescriptor(sample, originalFrameDescriptor);
                    originalFrameDescriptor.Dispose();
                }
            }
        }

        public static void AttachTiqUserData(CVideoProperties videoProperties, CVideoSample sample)
        {
            // Missing video properties, metadata or tiq userdata make this a no-op; nothing is
            // created here, unlike AddTiqDescriptor.
            if (videoProperties is null)
            {
                return;
            }

            // retrieve this sample's metadata
            using (var metadataRef = sample.GetMetadata())
            {
                if (metadataRef is null)
                {
                    return;
                }

                // retrieve this sample's tiq userdata (container for tiq metadata)
                using (var userDataRef = metadataRef.GetElement(MetadataType.TiqUserData))
                {
                    if (userDataRef is null)
                    {
                        return;
                    }

                    using (var tiqUserData = CTiqUserData.Upcast(userDataRef))
                    {
                        tiqUserData.Attach(videoProperties, sample);
                    }
                }
            }
        }
    }
}
