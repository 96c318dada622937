/*
 * Models the Encode section of the Glim settings: a list of width and bitrate levels plus preset,
 * GPU and display options.
 */
using System.Collections.Generic;

namespace Obratia.Stanza.AppSettingsMigrator.V1_0
{
    public class EncodeSettings
    {
        public class Level
        {
            public int Width { get; set; }
            public int Bitrate { get; set; }
        }

        public List<Level> Levels { get; set; }

        /// <summary>
        /// These are nullable, so a value absent from the JSON reads as null rather than false or
        /// zero.
        /// </summary>
        public bool? ShowBestQuality { get; set; }
        public bool? ShowDeinterlace { get; set; }

        public string Preset { get; set; }

        public int? Gpu { get; set; }
        public int? MaxGpuSessions { get; set; }
        public bool? GpuDecode { get; set; }
        public string GpuPreset { get; set; }

        public bool? Subtitle { get; set; }
    }
}
