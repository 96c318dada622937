/*
 * Builds a composition description from a list of audio files and serializes it to UTF-8 JSON with
 * snake_case names and null properties left out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Obratia.Glimpse.Core.Models.CompositionContainer;
using ContainerContainer = Obratia.Glimpse.Core.Models.CompositionContainer.Container;

namespace Obratia.Glimpse.Core.Models.CompositionContainer;

public static class CompositionExt
{
    private static readonly JsonSerializerOptions JsonSerializerOptions = new()
    {
        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
        PropertyNamingPolicy = SnakeCaseNamingPolicy.Instance
    };

    /// <summary>
    /// Two files a and b give one segment with two containers, each with its Path and one Audio
    /// named after the file, plus a top-level Audio list naming a and b; an empty list gives a
    /// segment with no containers and an empty Audio list.
    /// </summary>
    public static Composition FromAudioFiles(IReadOnlyCollection<string> audioFiles)
    {
        return new Composition
        {
            Type = "comp",
            Segment = (Segment[])
            [
                new Segment
                {
                    Container = audioFiles
                        .Select(file => new ContainerContainer
                        {
                            Path = file,
                            Audio = (Audio[])
                            [
                                new Audio
                                {
                                    Name = file
                                }
                            ]
                        })
                        .ToArray()
                }
            ],
            Audio = audioFiles
                .Select(file => new Audio
                {
                    Name = file,
                })
                .ToArray(),
        };
    }

    /// <summary>
    /// The root's Segment property is written as "segment", and unset fields such as Offset are
    /// omitted.
    /// </summary>
    public static byte[] ToJsonBytes(Composition composition)
    {
        return JsonSerializer.SerializeToUtf8Bytes(composition, JsonSerializerOptions);
    }
}
