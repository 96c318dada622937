/*
 * Writes an FCP7 xmeml file describing one sequence that shows the source video scaled up and
 * panned sideways by keyframes on the Basic Motion center, with two linked stereo audio clips
 * taken from the same file. Export works out the sequence size, scale, frame rate, duration and
 * center values, opens one XmlWriter, and hands all of it to WriteSequence. WriteSequence nests
 * WriteClipItem (which calls WriteFileElement and WriteMotionFilter) and then WriteAudioSection
 * (which calls WriteAudioClipItem), and every method writes into that shared writer in document
 * order. Each method closes every element it opens, so a call can only be moved to a point where
 * its parent element is still open. The ids "clipitem-1" to "clipitem-3", "file-1" and
 * "masterclip-1" are fixed strings that the link and file elements refer to by name, so a renamed
 * id must be changed everywhere it is used.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace Obratia.AutoFrame.Pipeline;

/// <summary>
/// Generates an FCP7 XML (.xml) Premiere Pro sequence with a keyframed Basic Motion center.
/// Video: one clip track plus 2 empty tracks. Audio: 2 stereo tracks plus 6 empty tracks. All clips linked.
/// </summary>
public static class Fcp7XmlExporter
{
    /// <summary>
    /// Frame is written unchanged as a keyframe's "when" value. CropX is a horizontal pixel offset
    /// in the source and is the only per-keyframe input to the center position.
    /// </summary>
    public record CropKeyframe(int Frame, int CropX);

    /// <summary>
    /// Creates or overwrites the file at xmlOutputPath. A null keyframes list throws at the Select
    /// call. An empty list gives a center of 0,0 and no center keyframes.
    /// </summary>
    public static void Export(
        string xmlOutputPath,
        string sourceFilePath,
        int sourceWidth,
        int sourceHeight,
        double sourceFps,
        int sourceTotalFrames,
        int ratioW,
        int ratioH,
        int cropWidth,
        int cropHeight,
        int audioChannels,
        List<CropKeyframe> keyframes)
    {
        // Sequence dimensions from output aspect ratio at source resolution
        int bigDim = Math.Max(sourceWidth, sourceHeight);
        // The longer source side becomes the longer side of the sequence. For example, a 1920x1080
        // source with ratio 9:16 gives seqHeight 1920 and seqWidth 1920*9/16 = 1080. A 1:1 ratio
        // takes the first branch and gives 1920x1920.
        int seqWidth, seqHeight;
        if (ratioW <= ratioH)
        {
            // & ~1 clears the lowest bit, rounding down to an even size (1081 becomes 1080). The
            // width cast truncates before this happens.
            seqHeight = bigDim & ~1;
            seqWidth = (int)((double)bigDim * ratioW / ratioH) & ~1;
        }
        else
        {
            seqWidth = bigDim & ~1;
            seqHeight = (int)((double)bigDim * ratioH / ratioW) & ~1;
        }

        // Scale % to match crop coverage
        double scaleFactorPixels = Math.Max(
            (double)seqWidth / sourceWidth,
            (double)seqHeight / sourceHeight);
        // The larger of the two ratios is used so the scaled source covers the sequence in both
        // directions. It is rounded up to a whole percent: 1920x1080 into 1080x1920 gives
        // max(0.5625, 1.7778), which becomes 178 and then 1.78. The center math uses this rounded
        // factor, so it matches the scale actually written.
        int scalePercent = (int)Math.Ceiling(scaleFactorPixels * 100);
        double scaleFloat = scalePercent / 100.0;

        // Timebase from source fps
        int timebase = (int)Math.Round(sourceFps);
        // A fractional rate rounds up to the whole timebase and is flagged NTSC. For example,
        // 29.97 gives timebase 30 with ntsc true.
        bool ntsc = IsNtsc(sourceFps);

        // Sequence and clip lengths both use the source frame count. The tick total is
        // durationFrames / fps * 254016000000, so 300 frames at 30 fps gives 2,540,160,000,000.
        int durationFrames = sourceTotalFrames;

        // Convert crop keyframes to Basic Motion center values
        var centerKeyframes = keyframes.Select(kf =>
        {
            // Traced with a 1920-wide source, CropX 0, scale 1.78 and seqWidth 1080: (960 - 0) *
            // 1.78 - 540 = 1168.8, and 1168.8 / 1920 = 0.60875. A larger CropX lowers the value by
            // 1.78 / 1920 per pixel.
            double basicMotionHoriz = ((sourceWidth / 2.0 - kf.CropX) * scaleFloat - seqWidth / 2.0) / sourceWidth;
            // This simplifies to cropHeight / 2 and does not use kf, so every entry gets the same
            // Vert. With height 1080, cropHeight 1080 and scale 1.78: (540 * 1.78 - 960) / 1080 ≈
            // 0.00111.
            double cropY = sourceHeight / 2.0 - (sourceHeight - cropHeight) / 2.0;
            double basicMotionVert = (cropY * scaleFloat - seqHeight / 2.0) / sourceHeight;
            return (Frame: kf.Frame, Horiz: basicMotionHoriz, Vert: basicMotionVert);
        }).ToList();

        // All Vert values are equal, so the first one stands for the whole list. An empty list
        // falls back to 0.
        double fixedVert = centerKeyframes.Count > 0 ? centerKeyframes[0].Vert : 0.0;

        // Total duration in Premiere ticks
        long totalPproTicks = (long)Math.Round(durationFrames / sourceFps * 254016000000L);

        var settings = new XmlWriterSettings
        {
            Indent = true,
            IndentChars = "\t",
            Encoding = Encoding.UTF8,
        };

        // The using declaration disposes the writer when Export returns. This flushes and closes
        // the file after WriteEndDocument has run.
        using var w = XmlWriter.Create(xmlOutputPath, settings);
        w.WriteStartDocument();
        // The DOCTYPE has only a name and no public or system id. It must come before the root
        // element is started.
        w.WriteDocType("xmeml", null, null, null);
        w.WriteStartElement("xmeml");
        w.WriteAttributeString("version", "4");

        WriteSequence(w, sourceFilePath, sourceWidth, sourceHeight, sourceFps,
            seqWidth, seqHeight, timebase, ntsc, durationFrames, totalPproTicks,
            scalePercent, centerKeyframes, fixedVert, ratioW, ratioH, audioChannels);

        w.WriteEndElement(); // xmeml
        w.WriteEndDocument();
    }

    // ═══════════════════════════════════════════════════════════════
    // SEQUENCE
    // ═══════════════════════════════════════════════════════════════

    private static void WriteSequence(
        XmlWriter w,
        string sourceFilePath, int sourceWidth, int sourceHeight, double sourceFps,
        int seqWidth, int seqHeight,
        int timebase, bool ntsc, int durationFrames,
        long totalPproTicks, int scalePercent,
        List<(int Frame, double Horiz, double Vert)> centerKeyframes,
        double fixedVert, int ratioW, int ratioH,
        int audioChannels)
    {
        // The sequence is named after the ratio, such as "9x16". The clip names use the source
        // file name with its extension.
        string sequenceName = $"{ratioW}x{ratioH}";
        string baseName = Path.GetFileName(sourceFilePath);
        string fileUrl = ToFileUrl(sourceFilePath);

        // These repeat Export's timebase, NTSC and duration calculations, so the file-level rate
        // here always equals the sequence rate.
        int sourceTimebase = (int)Math.Round(sourceFps);
        bool sourceNtsc = IsNtsc(sourceFps);
        int sourceDuration = durationFrames;

        w.WriteStartElement("sequence");
        w.WriteAttributeString("id", "sequence-1");
        WriteSeqAttributes(w, seqWidth, seqHeight, totalPproTicks);

        // A new GUID is made on every call, so two exports of the same input never give identical
        // files.
        WriteElement(w, "uuid", Guid.NewGuid().ToString());
        WriteElement(w, "duration", durationFrames.ToString());
        WriteRate(w, timebase, ntsc);
        WriteElement(w, "name", sequenceName);

        w.WriteStartElement("media");

        // ── VIDEO ──
        w.WriteStartElement("video");
        // The sequence format uses the computed sequence size, while the file element further down
        // keeps the source size.
        WriteVideoFormat(w, seqWidth, seqHeight, timebase, ntsc);

        // Video track 1 with link elements
        w.WriteStartElement("track");
        w.WriteAttributeString("TL.SQTrackShy", "0");
        w.WriteAttributeString("TL.SQTrackExpandedHeight", "41");
        w.WriteAttributeString("TL.SQTrackExpanded", "0");
        // Only track 1, which holds the clip, is marked targeted. The two empty tracks below write
        // "0".
        w.WriteAttributeString("MZ.TrackTargeted", "1");
        // The id "clipitem-1" must match the video link that both audio clip items write.
        WriteClipItem(w, "clipitem-1", baseName, fileUrl, sourceWidth, sourceHeight,
            sourceFps, sourceTimebase, sourceNtsc, sourceDuration,
            timebase, ntsc, durationFrames, totalPproTicks,
            scalePercent, centerKeyframes, fixedVert, audioChannels);
        // enabled and locked are written after the clipitem, inside the same track element.
        WriteElement(w, "enabled", "TRUE");
        WriteElement(w, "locked", "FALSE");
        w.WriteEndElement();

        // Video tracks 2 and 3 (empty)
        for (int i = 0; i < 2; i++)
        {
            w.WriteStartElement("track");
            w.WriteAttributeString("TL.SQTrackShy", "0");
            w.WriteAttributeString("TL.SQTrackExpandedHeight", "41");
            w.WriteAttributeString("TL.SQTrackExpanded", "0");
            w.WriteAttributeString("MZ.TrackTargeted", "0");
            WriteElement(w, "enabled", "TRUE");
            WriteElement(w, "locked", "FALSE");
            w.WriteEndElement();
        }

        w.WriteEndElement(); // video

        // ── AUDIO ──
        WriteAudioSection(w, baseName, fileUrl, sourceTimebase, sourceNtsc, sourceDuration,
            timebase, ntsc, durationFrames, totalPproTicks);

        // This closes media. It must come after the audio section and before the sequence-level
        // timecode.
        w.WriteEndElement(); // media

        // Sequence timecode
        w.WriteStartElement("timecode");
        // The sequence timecode starts at frame 0 and is non-drop-frame, even when ntsc is true.
        WriteRate(w, timebase, ntsc);
        WriteElement(w, "string", "00:00:00:00");
        WriteElement(w, "frame", "0");
        WriteElement(w, "displayformat", "NDF");
        w.WriteEndElement();

        WriteLabels(w, "Forest");
        WriteLoggingInfo(w);

        w.WriteEndElement(); // sequence
    }

    // ═══════════════════════════════════════════════════════════════
    // VIDEO CLIPITEM
    // ═══════════════════════════════════════════════════════════════

    private static void WriteClipItem(
        XmlWriter w, string clipId, string fileName, string fileUrl,
        int sourceWidth, int sourceHeight, double sourceFps,
        int sourceTimebase, bool sourceNtsc, int sourceDurationAtSourceRate,
        int seqTimebase, bool seqNtsc, int seqDurationFrames,
        long totalPproTicks, int scalePercent,
        List<(int Frame, double Horiz, double Vert)> centerKeyframes,
        double fixedVert, int audioChannels)
    {
        // start/in are 0 and end/out are the full duration, so the clip fills the sequence from
        // its first frame. pproTicksOut equals the sequence's tick total.
        w.WriteStartElement("clipitem");
        w.WriteAttributeString("id", clipId);

        WriteElement(w, "masterclipid", "masterclip-1");
        WriteElement(w, "name", fileName);
        WriteElement(w, "enabled", "TRUE");
        WriteElement(w, "duration", seqDurationFrames.ToString());
        WriteRate(w, seqTimebase, seqNtsc);
        WriteElement(w, "start", "0");
        WriteElement(w, "end", seqDurationFrames.ToString());
        WriteElement(w, "in", "0");
        WriteElement(w, "out", seqDurationFrames.ToString());
        WriteElement(w, "pproTicksIn", "0");
        WriteElement(w, "pproTicksOut", totalPproTicks.ToString());
        WriteElement(w, "alphatype", "none");
        WriteElement(w, "pixelaspectratio", "square");
        WriteElement(w, "anamorphic", "FALSE");

        // This is the only place file-1 is written in full. The audio clip items write an empty
        // file element with the same id to refer back to it.
        WriteFileElement(w, fileName, fileUrl, sourceWidth, sourceHeight,
            sourceFps, sourceTimebase, sourceNtsc, sourceDurationAtSourceRate, audioChannels);

        // Motion filter with keyframes
        WriteMotionFilter(w, scalePercent, centerKeyframes, fixedVert);

        // Links
        WriteLink(w, clipId, "video", 1, 1);
        // Each clip item links to all three clip items, including itself. The audio links use
        // track index 1 and 2, each with clip index 1 and group index 1.
        WriteLink(w, "clipitem-2", "audio", 1, 1, 1);
        WriteLink(w, "clipitem-3", "audio", 2, 1, 1);

        WriteLoggingInfo(w);
        WriteColorInfo(w);
        WriteLabels(w, "Iris");

        w.WriteEndElement(); // clipitem
    }

    // ═══════════════════════════════════════════════════════════════
    // FILE ELEMENT (video in source res, with audio chars)
    // ═══════════════════════════════════════════════════════════════

    private static void WriteFileElement(
        XmlWriter w, string fileName, string fileUrl,
        int sourceWidth, int sourceHeight, double sourceFps,
        int sourceTimebase, bool sourceNtsc, int sourceDuration, int audioChannels)
    {
        // The rate, duration and size describe the source, not the sequence.
        w.WriteStartElement("file");
        w.WriteAttributeString("id", "file-1");
        WriteElement(w, "name", fileName);
        WriteElement(w, "pathurl", fileUrl);
        WriteRate(w, sourceTimebase, sourceNtsc);
        WriteElement(w, "duration", sourceDuration.ToString());

        w.WriteStartElement("timecode");
        WriteRate(w, sourceTimebase, sourceNtsc);
        WriteElement(w, "string", "00:00:00:00");
        WriteElement(w, "frame", "0");
        WriteElement(w, "displayformat", "NDF");
        w.WriteEndElement();

        w.WriteStartElement("media");

        // Video characteristics in source resolution
        w.WriteStartElement("video");
        w.WriteStartElement("samplecharacteristics");
        WriteRate(w, sourceTimebase, sourceNtsc);
        WriteElement(w, "width", sourceWidth.ToString());
        WriteElement(w, "height", sourceHeight.ToString());
        WriteElement(w, "anamorphic", "FALSE");
        WriteElement(w, "pixelaspectratio", "square");
        WriteElement(w, "fielddominance", "none");
        w.WriteEndElement(); // samplecharacteristics
        w.WriteEndElement(); // video

        // Audio characteristics
        w.WriteStartElement("audio");
        w.WriteStartElement("samplecharacteristics");
        // The bit depth and sample rate are fixed strings. Only the channel count comes from the
        // caller.
        WriteElement(w, "depth", "16");
        WriteElement(w, "samplerate", "48000");
        w.WriteEndElement(); // samplecharacteristics
        WriteElement(w, "channelcount", audioChannels.ToString());
        w.WriteEndElement(); // audio

        w.WriteEndElement(); // media
        w.WriteEndElement(); // file
    }

    // ═══════════════════════════════════════════════════════════════
    // MOTION FILTER
    // ═══════════════════════════════════════════════════════════════

    private static void WriteMotionFilter(XmlWriter w, int scalePercent,
        List<(int Frame, double Horiz, double Vert)> centerKeyframes, double fixedVert)
    {
        w.WriteStartElement("filter");
        w.WriteStartElement("effect");
        WriteElement(w, "name", "Basic Motion");
        WriteElement(w, "effectid", "basic");
        WriteElement(w, "effectcategory", "motion");
        WriteElement(w, "effecttype", "motion");
        WriteElement(w, "mediatype", "video");
        WriteElement(w, "pproBypass", "false");

        // Scale
        w.WriteStartElement("parameter");
        // Scale is written both as a static value and as one keyframe at 0, so it stays constant
        // over the clip.
        w.WriteAttributeString("authoringApp", "PremierePro");
        WriteElement(w, "parameterid", "scale");
        WriteElement(w, "name", "Scale");
        WriteElement(w, "valuemin", "0");
        WriteElement(w, "valuemax", "1000");
        WriteElement(w, "value", scalePercent.ToString());
        w.WriteStartElement("keyframe");
        WriteElement(w, "when", "0");
        WriteElement(w, "value", scalePercent.ToString());
        w.WriteEndElement();
        w.WriteEndElement();

        // Rotation
        w.WriteStartElement("parameter");
        w.WriteAttributeString("authoringApp", "PremierePro");
        WriteElement(w, "parameterid", "rotation");
        WriteElement(w, "name", "Rotation");
        // Rotation is fixed at 0 with no keyframes, and the range limits are written as given.
        WriteElement(w, "valuemin", "-8640");
        WriteElement(w, "valuemax", "8640");
        WriteElement(w, "value", "0");
        w.WriteEndElement();

        // Center (with keyframes)
        w.WriteStartElement("parameter");
        w.WriteAttributeString("authoringApp", "PremierePro");
        WriteElement(w, "parameterid", "center");
        WriteElement(w, "name", "Center");

        // The static center value is the first keyframe's position. An empty list writes 0,0 and
        // no keyframes.
        double centerHoriz0 = centerKeyframes.Count > 0 ? centerKeyframes[0].Horiz : 0.0;
        WriteCenterValue(w, centerHoriz0, fixedVert);

        // Keyframes are written in list order without sorting. Each one pairs its own horizontal
        // value with fixedVert, and the tuple's vert is not used.
        foreach (var (frame, horiz, vert) in centerKeyframes)
        {
            w.WriteStartElement("keyframe");
            WriteElement(w, "when", frame.ToString());
            WriteCenterValue(w, horiz, fixedVert);
            w.WriteEndElement();
        }
        w.WriteEndElement(); // parameter

        // Anchor Point
        w.WriteStartElement("parameter");
        w.WriteAttributeString("authoringApp", "PremierePro");
        WriteElement(w, "parameterid", "centerOffset");
        WriteElement(w, "name", "Anchor Point");
        // The anchor point is written as 0,0.
        WriteCenterValue(w, 0.0, 0.0);
        w.WriteEndElement();

        // Other params
        WriteSimpleParameter(w, "antiflicker", "Anti-flicker Filter", 0, 1, 0);
        WriteSimpleParameter(w, "leftcrop", "Left", 0, 100, 0);
        WriteSimpleParameter(w, "topcrop", "Top", 0, 100, 0);
        WriteSimpleParameter(w, "rightcrop", "Right", 0, 100, 0);
        WriteSimpleParameter(w, "bottomcrop", "Bottom", 0, 100, 0);

        w.WriteEndElement(); // effect
        w.WriteEndElement(); // filter
    }

    // ═══════════════════════════════════════════════════════════════
    // AUDIO SECTION — 2 stereo clipitems
    // ═══════════════════════════════════════════════════════════════

    private static void WriteAudioSection(
        XmlWriter w, string fileName, string fileUrl,
        int sourceTimebase, bool sourceNtsc, int sourceDuration,
        int seqTimebase, bool seqNtsc, int seqDurationFrames,
        long totalPproTicks)
    {
        // The sequence declares two output channels. The loop below writes one single-channel
        // output group for each, with group i holding channel i.
        w.WriteStartElement("audio");
        WriteElement(w, "numOutputChannels", "2");

        w.WriteStartElement("format");
        w.WriteStartElement("samplecharacteristics");
        WriteElement(w, "depth", "16");
        WriteElement(w, "samplerate", "48000");
        w.WriteEndElement();
        w.WriteEndElement();

        // Outputs
        w.WriteStartElement("outputs");
        for (int i = 1; i <= 2; i++)
        {
            w.WriteStartElement("group");
            WriteElement(w, "index", i.ToString());
            WriteElement(w, "numchannels", "1");
            WriteElement(w, "downmix", "0");
            w.WriteStartElement("channel");
            WriteElement(w, "index", i.ToString());
            w.WriteEndElement();
            w.WriteEndElement();
        }
        w.WriteEndElement();

        // 2 stereo audio tracks — each with its clipitem before enabled
        for (int trackIdx = 1; trackIdx <= 2; trackIdx++)
        {
            // Track 1 holds clipitem-2 and track 2 holds clipitem-3, which matches the ids that
            // every link element refers to.
            string clipId = $"clipitem-{trackIdx + 1}";
            w.WriteStartElement("track");
            // The exploded index is 0 for the first track and 1 for the second, out of a count of
            // 2.
            WriteAudioTrackAttributes(w, trackIdx - 1, 2);
            WriteAudioClipItem(w, clipId, fileName,
                seqTimebase, seqNtsc, seqDurationFrames, totalPproTicks, trackIdx);
            WriteElement(w, "enabled", "TRUE");
            WriteElement(w, "locked", "FALSE");
            // Audio track 1 goes to output channel 1 and track 2 to channel 2.
            WriteElement(w, "outputchannelindex", trackIdx.ToString());
            w.WriteEndElement();
        }

        // 6 empty tracks — with enabled/locked/outputchannelindex
        for (int i = 0; i < 6; i++)
        {
            // The six empty tracks alternate exploded index 0,1,0,1,0,1 and output channel
            // 1,2,1,2,1,2.
            w.WriteStartElement("track");
            WriteAudioTrackAttributes(w, i % 2, 2);
            WriteElement(w, "enabled", "TRUE");
            WriteElement(w, "locked", "FALSE");
            WriteElement(w, "outputchannelindex", (i % 2 + 1).ToString());
            w.WriteEndElement();
        }

        w.WriteEndElement(); // audio
    }

    /// <summary>
    /// Writes one stereo clip item with the same timing as the video clip. sourcetrack trackindex
    /// (1 or 2) selects which audio track of file-1 it plays.
    /// </summary>
    private static void WriteAudioClipItem(
        XmlWriter w,
        string clipId, string fileName,
        int seqTimebase, bool seqNtsc,
        int seqDurationFrames, long totalPproTicks,
        int trackIndex)
    {
        w.WriteStartElement("clipitem");
        w.WriteAttributeString("id", clipId);
        w.WriteAttributeString("premiereChannelType", "stereo");

        WriteElement(w, "masterclipid", "masterclip-1");
        WriteElement(w, "name", fileName);
        WriteElement(w, "enabled", "TRUE");
        WriteElement(w, "duration", seqDurationFrames.ToString());
        WriteRate(w, seqTimebase, seqNtsc);
        WriteElement(w, "start", "0");
        WriteElement(w, "end", seqDurationFrames.ToString());
        WriteElement(w, "in", "0");
        WriteElement(w, "out", seqDurationFrames.ToString());
        WriteElement(w, "pproTicksIn", "0");
        WriteElement(w, "pproTicksOut", totalPproTicks.ToString());

        // File reference
        w.WriteStartElement("file");
        // This empty element refers to the file-1 element written in full inside the video clip
        // item.
        w.WriteAttributeString("id", "file-1");
        w.WriteEndElement();

        // Source track
        w.WriteStartElement("sourcetrack");
        WriteElement(w, "mediatype", "audio");
        WriteElement(w, "trackindex", trackIndex.ToString());
        w.WriteEndElement();

        // Links
        WriteLink(w, "clipitem-1", "video", 1, 1);
        // These links are identical to the ones in the video clip item, so all three clips list
        // the same link group.
        WriteLink(w, "clipitem-2", "audio", 1, 1, 1);
        WriteLink(w, "clipitem-3", "audio", 2, 1, 1);

        WriteLoggingInfo(w);
        WriteColorInfo(w);
        WriteLabels(w, "Iris");

        w.WriteEndElement();
    }

    // ═══════════════════════════════════════════════════════════════
    // HELPERS
    // ═══════════════════════════════════════════════════════════════

    private static void WriteElement(XmlWriter w, string name, string value)
    {
        // WriteString escapes markup characters, so an '&' in a file name is written as &amp;.
        w.WriteStartElement(name);
        w.WriteString(value);
        w.WriteEndElement();
    }

    private static void WriteRate(XmlWriter w, int timebase, bool ntsc)
    {
        w.WriteStartElement("rate");
        WriteElement(w, "timebase", timebase.ToString());
        // Booleans are written in uppercase, matching the other TRUE/FALSE values in the file.
        WriteElement(w, "ntsc", ntsc ? "TRUE" : "FALSE");
        w.WriteEndElement();
    }

    private static void WriteCenterValue(XmlWriter w, double horiz, double vert)
    {
        w.WriteStartElement("value");
        // G7 keeps up to seven significant digits and always uses '.' as the decimal point
        // whatever the machine's culture is. For example, 0.60875 stays "0.60875" and 1/3 becomes
        // "0.3333333".
        WriteElement(w, "horiz", horiz.ToString("G7", CultureInfo.InvariantCulture));
        WriteElement(w, "vert", vert.ToString("G7", CultureInfo.InvariantCulture));
        w.WriteEndElement();
    }

    private static void WriteSimpleParameter(XmlWriter w, string id, string name, double min, double max, double value)
    {
        w.WriteStartElement("parameter");
        w.WriteAttributeString("authoringApp", "PremierePro");
        WriteElement(w, "parameterid", id);
        WriteElement(w, "name", name);
        // F1 writes one decimal place, so 0 becomes "0.0" and 100 becomes "100.0". The value
        // itself is cast to int, which truncates any fraction.
        WriteElement(w, "valuemin", min.ToString("F1", CultureInfo.InvariantCulture));
        WriteElement(w, "valuemax", max.ToString("F1", CultureInfo.InvariantCulture));
        WriteElement(w, "value", ((int)value).ToString());
        w.WriteEndElement();
    }

    private static void WriteLink(XmlWriter w, string clipRef, string mediatype,
        int trackIndex, int clipIndex, int? groupIndex = null)
    {
        // groupindex is written only when one is passed, so video links leave it out and audio
        // links include it.
        w.WriteStartElement("link");
        WriteElement(w, "linkclipref", clipRef);
        WriteElement(w, "mediatype", mediatype);
        WriteElement(w, "trackindex", trackIndex.ToString());
        WriteElement(w, "clipindex", clipIndex.ToString());
        if (groupIndex.HasValue)
            WriteElement(w, "groupindex", groupIndex.Value.ToString());
        w.WriteEndElement();
    }

    private static void WriteLoggingInfo(XmlWriter w)
    {
        // Every field is written with an empty string.
        w.WriteStartElement("logginginfo");
        WriteElement(w, "description", "");
        WriteElement(w, "scene", "");
        WriteElement(w, "shottake", "");
        WriteElement(w, "lognote", "");
        WriteElement(w, "good", "");
        WriteElement(w, "originalvideofilename", "");
        WriteElement(w, "originalaudiofilename", "");
        w.WriteEndElement();
    }

    private static void WriteColorInfo(XmlWriter w)
    {
        w.WriteStartElement("colorinfo");
        WriteElement(w, "lut", "");
        WriteElement(w, "lut1", "");
        WriteElement(w, "asc_sop", "");
        WriteElement(w, "asc_sat", "");
        WriteElement(w, "lut2", "");
        w.WriteEndElement();
    }

    private static void WriteLabels(XmlWriter w, string label)
    {
        w.WriteStartElement("labels");
        WriteElement(w, "label2", label);
        w.WriteEndElement();
    }

    private static void WriteVideoFormat(XmlWriter w, int width, int height,
        int timebase, bool ntsc)
    {
        // The codec block is a fixed set of strings. Only the rate, width and height come from the
        // arguments.
        w.WriteStartElement("format");
        w.WriteStartElement("samplecharacteristics");
        WriteRate(w, timebase, ntsc);
        w.WriteStartElement("codec");
        WriteElement(w, "name", "Apple ProRes 422");
        w.WriteStartElement("appspecificdata");
        WriteElement(w, "appname", "Final Cut Pro");
        WriteElement(w, "appmanufacturer", "Apple Inc.");
        WriteElement(w, "appversion", "7.0");
        w.WriteStartElement("data");
        w.WriteStartElement("qtcodec");
        WriteElement(w, "codecname", "Apple ProRes 422");
        WriteElement(w, "codectypename", "Apple ProRes 422");
        WriteElement(w, "codectypecode", "apcn");
        WriteElement(w, "codecvendorcode", "appl");
        WriteElement(w, "spatialquality", "1024");
        WriteElement(w, "temporalquality", "0");
        WriteElement(w, "keyframerate", "0");
        WriteElement(w, "datarate", "0");
        w.WriteEndElement(); // qtcodec
        w.WriteEndElement(); // data
        w.WriteEndElement(); // appspecificdata
        w.WriteEndElement(); // codec
        WriteElement(w, "width", width.ToString());
        WriteElement(w, "height", height.ToString());
        WriteElement(w, "anamorphic", "FALSE");
        WriteElement(w, "pixelaspectratio", "square");
        WriteElement(w, "fielddominance", "none");
        WriteElement(w, "colordepth", "24");
        w.WriteEndElement(); // samplecharacteristics
        w.WriteEndElement(); // format
    }

    private static void WriteAudioTrackAttributes(XmlWriter w, int explodedIndex, int explodedCount)
    {
        // All audio tracks, including the empty ones, are marked targeted, and all use the same
        // balance panner settings.
        w.WriteAttributeString("TL.SQTrackAudioKeyframeStyle", "0");
        w.WriteAttributeString("TL.SQTrackShy", "0");
        w.WriteAttributeString("TL.SQTrackExpandedHeight", "41");
        w.WriteAttributeString("TL.SQTrackExpanded", "0");
        w.WriteAttributeString("MZ.TrackTargeted", "1");
        // Balance panner
        w.WriteAttributeString("PannerCurrentValue", "0.5");
        w.WriteAttributeString("PannerIsInverted", "true");
        w.WriteAttributeString("PannerStartKeyframe", "-91445760000000000,0.5,0,0,0,0,0,0");
        w.WriteAttributeString("PannerName", "Balance");
        w.WriteAttributeString("currentExplodedTrackIndex", explodedIndex.ToString());
        w.WriteAttributeString("totalExplodedTrackCount", explodedCount.ToString());
        w.WriteAttributeString("premiereTrackType", "Stereo");
    }

    private static void WriteSeqAttributes(XmlWriter w, int seqWidth, int seqHeight,
        long totalPproTicks)
    {
        // Program zoom-out and the work-area out point are set to the tick total, so both cover
        // the whole sequence. The preview frame size uses the sequence size.
        w.WriteAttributeString("TL.SQAudioVisibleBase", "0");
        w.WriteAttributeString("TL.SQVideoVisibleBase", "0");
        w.WriteAttributeString("TL.SQVisibleBaseTime", "0");
        w.WriteAttributeString("TL.SQAVDividerPosition", "0.5");
        w.WriteAttributeString("TL.SQHideShyTracks", "0");
        w.WriteAttributeString("TL.SQHeaderWidth", "204");
        w.WriteAttributeString("Monitor.ProgramZoomOut", totalPproTicks.ToString());
        w.WriteAttributeString("Monitor.ProgramZoomIn", "0");
        w.WriteAttributeString("TL.SQTimePerPixel", "0.3129890453834116");
        w.WriteAttributeString("MZ.EditLine", "0");
        w.WriteAttributeString("MZ.Sequence.PreviewFrameSizeHeight", seqHeight.ToString());
        w.WriteAttributeString("MZ.Sequence.PreviewFrameSizeWidth", seqWidth.ToString());
        w.WriteAttributeString("MZ.Sequence.AudioTimeDisplayFormat", "200");
        w.WriteAttributeString("MZ.Sequence.PreviewRenderingClassID", "1061109567");
        w.WriteAttributeString("MZ.Sequence.PreviewRenderingPresetCodec", "1634755443");
        w.WriteAttributeString("MZ.Sequence.PreviewRenderingPresetPath",
            "EncoderPresets/SequencePreview/795454d9-d3c2-429d-9474-923ab13b7018/QuickTime.epr");
        w.WriteAttributeString("MZ.Sequence.PreviewUseMaxRenderQuality", "false");
        w.WriteAttributeString("MZ.Sequence.PreviewUseMaxBitDepth", "false");
        w.WriteAttributeString("MZ.Sequence.EditingModeGUID", "795454d9-d3c2-429d-9474-923ab13b7018");
        w.WriteAttributeString("MZ.Sequence.VideoTimeDisplayFormat", "104");
        w.WriteAttributeString("MZ.WorkOutPoint", totalPproTicks.ToString());
        w.WriteAttributeString("MZ.WorkInPoint", "0");
        w.WriteAttributeString("explodedTracks", "true");
    }

    private static string ToFileUrl(string path)
    {
        // Convert Windows path to file:/// URL, encoding special characters in each segment
        string normalized = path.Replace('\\', '/');
        string encoded = string.Join("/", normalized.Split('/')
            .Select(seg => Uri.EscapeDataString(seg)));
        if (encoded.StartsWith("/"))
            return "file://" + encoded;
        return "file:///" + encoded;
    }

    private static bool IsNtsc(double fps)
    {
        // 29.97 rounds to 30, and the NTSC nominal 29.97003 is nearer to it than 30 is, so the
        // result is true. An exact 30.0 gives false.
        int icf = (int)Math.Round(fps);
        if (icf <= 0) return false;
        // A rate is NTSC if it lies closer to the rounded rate times 1000/1001 than to the rounded
        // rate itself. For example, 23.976 is near 24*1000/1001=23.976, while 25.0 is exactly 25
        // and so is not NTSC. Zero or negative rates return false.
        double nominalNtsc = icf * 1000.0 / 1001.0;
        // The comparison is strict, so a rate exactly halfway between the two values is not
        // treated as NTSC.
        return Math.Abs(fps - nominalNtsc) < Math.Abs(fps - icf);
    }
}
