/*
 * Plain data shapes for a composition description that is serialized to JSON: a composition with
 * media lists and segments, whose containers point at files and list the streams they hold.
 */
using System.Collections.Generic;

namespace Obratia.Glimpse.Core.Models.CompositionContainer;

/// <summary>
/// Root object; CompositionExt sets Type to "comp" and fills Segment and Audio.
/// </summary>
public class Composition
{
    public string Type { get; init; }
    public IEnumerable<Video> Video { get; set; }
    public IEnumerable<Audio> Audio { get; set; }
    public IEnumerable<Subtitle> Subtitle { get; set; }
    public IEnumerable<Segment> Segment { get; set; }
}

/// <summary>
/// Shared stream fields; any property left null, such as Offset or Duration, is omitted from the
/// JSON under CompositionExt's serializer options.
/// </summary>
public class Media
{
    public string Name { get; init; }
    public string Format { get; init; }
    public string Language { get; init; }
    public string Region { get; init; }
    public long? Offset { get; init; }
    public long? Duration { get; init; }
    public Rational32 SampleRate { get; init; }

    /// <summary>
    /// Numerator over denominator, kept as two plain integers.
    /// </summary>
    public class Rational32
    {
        public int Numerator { get; init; }
        public int Denominator { get; init; }
    }
}

public class Video : Media
{
    public int Width { get; set; }
    public int Height { get; set; }
    /// <summary>
    /// Head, Body and Tail carry separate opacity values, with durations for Head and Tail only.
    /// </summary>
    public HeadVideo Head { get; set; }
    public BodyVideo Body { get; set; }
    public TailVideo Tail { get; set; }

    public class HeadVideo
    {
        public long Duration { get; set; }
        public double Opacity { get; set; }
    }

    public class BodyVideo
    {
        public double Opacity { get; set; }
    }

    public class TailVideo
    {
        public long Duration { get; set; }
        public double Opacity { get; set; }
    }
}

public class Audio : Media
{
    public int Channels { get; set; }
    public IEnumerable<int> Label { get; set; }
    public IEnumerable<string> Content { get; set; }
    /// <summary>
    /// Same head, body and tail split as Video, with volume in place of opacity.
    /// </summary>
    public HeadAudio Head { get; set; }
    public BodyAudio Body { get; set; }
    public TailAudio Tail { get; set; }
    public class HeadAudio
    {
        public long Duration { get; set; }
        public double Volume { get; set; }
    }

    public class BodyAudio
    {
        public double Volume { get; set; }
    }

    public class TailAudio
    {
        public long Duration { get; set; }
        public double Volume { get; set; }
    }
}

public class Subtitle : Media
{
    public int TimeScale { get; set; }
}

/// <summary>
/// One file, named by Path, and the streams taken from it.
/// </summary>
public class Container
{
    public string Type { get; set; }
    public string Path { get; set; }
    public IEnumerable<Video> Video { get; set; }
    public IEnumerable<Audio> Audio { get; set; }
    public IEnumerable<Subtitle> Subtitle { get; set; }
}

/// <summary>
/// Groups the containers used together in one part of the composition.
/// </summary>
public class Segment
{
    public IEnumerable<Container> Container { get; set; }
}
