/*
 * Checks the container reader against a WAV file and a Y4M file whose bytes the test writes
 * itself, so every expected count, duration, format and sample value can be traced back to what
 * was written, and checks that a path with no file yields no reader. Samples are read in order
 * until a read fails or returns null, and samples and locked data references are disposed as soon
 * as they have been checked.
 */
using System.Runtime.InteropServices;
using Obratia.Dib;
using Xunit;

namespace Obratia.Tests;

// The media wrappers (014) over the engine's stand-in (stubs/dib): files are opened with CContainerReader as
// 017's MediaProperties and 004's DibVideoWriter open them.
public class DibTests
{
    [Fact]
    public void ReaderAnswersCountsPropertiesAndSamplesOfWavAndY4m()
    {
        var dir = Directory.CreateTempSubdirectory("dib").FullName;
        try
        {
            // 0.5 s of 16-bit stereo PCM at 8 kHz; left channel counts up, right channel counts down
            var wav = Path.Combine(dir, "tone.wav");
            // 4000 frames at 8000 Hz last 0.5 s, which is the 500 ms asserted below; each frame
            // takes 4 bytes, two channels of 16 bits.
            const int frames = 4000;
            var pcm = new byte[frames * 4];
            for (int i = 0; i < frames; i++)
            {
                // Frame i holds i in its left sample at offset i*4 and -i in its right sample at
                // offset i*4+2.
                BitConverter.TryWriteBytes(pcm.AsSpan(i * 4), (short)i);
                BitConverter.TryWriteBytes(pcm.AsSpan(i * 4 + 2), (short)-i);
            }
            // The 44-byte header is followed directly by the PCM bytes.
            File.WriteAllBytes(wav, [.. WavHeader(pcm.Length, 8000, 2, 16), .. pcm]);

            using (var reader = CContainerReader.Create(wav))
            {
                Assert.NotNull(reader);
                Assert.True(reader.BeginIndex().Succeeded());
                Assert.Equal((1, 0, 0), (reader.GetAudioMediaCount(), reader.GetVideoMediaCount(), reader.GetSubtitleMediaCount()));
                Assert.Equal(500, reader.GetDurationInMilliseconds());
                using var audio = reader.GetAudioProperties(0);
                Assert.Equal((8000, 2, 16), (audio.GetSampleRate(), audio.GetChannels(), audio.GetBitsPerSample()));
                Assert.Equal(AudioFormat.Int16L, audio.GetFormat());

                Assert.True(reader.ReadAudioSample(0, out CAudioSample first).Succeeded());
                // The first sample's duration is counted here, before the loop adds the rest, so
                // the sum covers every sample.
                long read = first.GetCompositionDuration();
                using (first)
                using (var data = first.GetLockedDataReference())
                {
                    Assert.Equal(0, first.GetCompositionTime());
                    var bytes = new byte[data.GetLength()];
                    Marshal.Copy(data.GetData(), bytes, 0, bytes.Length);
                    // The first sample's bytes must equal the start of the written PCM, so the
                    // samples come back unconverted.
                    Assert.Equal(pcm.AsSpan(0, bytes.Length).ToArray(), bytes);
                }
                while (reader.ReadAudioSample(0, out CAudioSample next).Succeeded() && next != null)
                    using (next) read += next.GetCompositionDuration();
                // Composition durations add up to the 4000 frames written, so they are counted in
                // audio frames here.
                Assert.Equal(frames, read);
            }

            // three 4x2 frames of 4:2:0 video at 25 fps, frame n filled with n
            var y4m = Path.Combine(dir, "clip.y4m");
            using (var file = File.Create(y4m))
            {
                // Width 4, height 2, 25 frames per second, progressive, square pixels, 4:2:0
                // chroma.
                file.Write("YUV4MPEG2 W4 H2 F25:1 Ip A1:1 C420jpeg\n"u8);
                for (byte n = 0; n < 3; n++)
                {
                    file.Write("FRAME\n"u8);
                    // A 4x2 luma plane (8 bytes) plus two 2x1 chroma planes (2 bytes each) makes
                    // 12 bytes per frame, all set to n.
                    file.Write(Enumerable.Repeat(n, 4 * 2 + 2 * 2 * 1).ToArray());
                }
            }
            using (var reader = CContainerReader.Create(y4m))
            {
                Assert.NotNull(reader);
                Assert.Equal((0, 1), (reader.GetAudioMediaCount(), reader.GetVideoMediaCount()));
                // Three frames at 25 fps last 40 ms each, 120 ms in all.
                Assert.Equal(120, reader.GetDurationInMilliseconds());
                using var video = reader.GetVideoProperties(0);
                Assert.Equal((4, 2, VideoFormat.Planar420YUV), (video.GetWidth(), video.GetHeight(), video.GetFormat()));
                using (var rate = video.GetFrameRate()) Assert.Equal(25.0, rate.ToDouble());

                Assert.True(reader.ReadVideoSample(0, out CVideoSample frame0).Succeeded());
                // Frame 0 is read only to move on to frame 1.
                frame0.Dispose();
                Assert.True(reader.ReadVideoSample(0, out CVideoSample frame1).Succeeded());
                using (frame1)
                using (var data = frame1.GetLockedDataReference())
                {
                    Assert.Equal(video.GetFrameDuration(), frame1.GetCompositionTime());
                    Assert.Equal(12, data.GetLength());
                    // Byte 11 is the last of frame 1's 12 bytes; a value of 1 shows the data
                    // really comes from the second frame.
                    Assert.Equal(1, Marshal.ReadByte(data.GetData(), 11));
                }
            }
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void MissingFileGivesNoReader()
    {
        // A fresh GUID gives a path that does not exist.
        Assert.Null(CContainerReader.Create(Path.Combine(Path.GetTempPath(), System.Guid.NewGuid() + ".wav")));
    }

    private static byte[] WavHeader(int dataLength, int rate, int channels, int bits)
    {
        var h = new byte[44];
        "RIFF"u8.CopyTo(h);
        // The RIFF size is the file length minus 8, which is 36 header bytes plus the data.
        BitConverter.TryWriteBytes(h.AsSpan(4), 36 + dataLength);
        "WAVEfmt "u8.CopyTo(h.AsSpan(8));
        BitConverter.TryWriteBytes(h.AsSpan(16), 16);
        // A fmt chunk size of 16 and format tag 1 mark plain PCM.
        BitConverter.TryWriteBytes(h.AsSpan(20), (short)1);
        BitConverter.TryWriteBytes(h.AsSpan(22), (short)channels);
        BitConverter.TryWriteBytes(h.AsSpan(24), rate);
        // Byte rate: 8000 * 2 * 16 / 8 = 32000.
        BitConverter.TryWriteBytes(h.AsSpan(28), rate * channels * bits / 8);
        // Block align: 2 * 16 / 8 = 4, matching the 4 bytes per frame.
        BitConverter.TryWriteBytes(h.AsSpan(32), (short)(channels * bits / 8));
        BitConverter.TryWriteBytes(h.AsSpan(34), (short)bits);
        "data"u8.CopyTo(h.AsSpan(36));
        BitConverter.TryWriteBytes(h.AsSpan(40), dataLength);
        return h;
    }
}
