/*
 * Carries the options for a frame similarity search. These are an image path or query text with an
 * optional negative text, the result count, scene and subtitle weighting, reranking settings and
 * smart-filtration settings. Nullable numbers let a caller leave a value unset, while the plain
 * ones carry defaults.
 */
using System.Collections.Concurrent;
using SkiaSharp;
using Microsoft.ML.OnnxRuntime.Tensors;
using Obratia.Soa.Media;
using Microsoft.ML.OnnxRuntime;
using System.Runtime.CompilerServices;
using System.Numerics;
using Whisper.net;

public class FrameSimilaritySearchRequest
{
    public string? ImagePath { get; set; }
    public int? TopN { get; set; }
    public float SceneBoundaryThreshold { get; set; } = 0.5f;
    public bool VerifyResults { get; set; }
    public bool IncludeVerifierDebug { get; set; }
    public string? QueryText { get; set; }
    public string? NegativeQueryText { get; set; }
    public int? DebugFrameNumber { get; set; }
    public float SubtitleEmbeddingWeight { get; set; } = 0.2f; // Default 20%
    public bool TiledQueryEmbedding { get; set; }
    public bool DeduplicateByScene { get; set; }
    public string? RerankerModelName { get; set; }
    public bool? RerankerUseGpu { get; set; }
    public int? RerankerGpuLayerCount { get; set; }
    public int? RerankCandidates { get; set; }
    public string? RerankInstruction { get; set; }
    /// <summary>
    /// Smart filtration is on unless a caller turns it off, whereas absent-target detection further
    /// down is off unless turned on.
    /// </summary>
    public bool EnableSmartFiltration { get; set; } = true;

    /// <summary>
    /// When unset, this takes the enum's zero-valued default member.
    /// </summary>
    public SmartFiltrationAlgorithm SmartFiltrationAlgorithm { get; set; }

    public float? SmartFiltrationMinRelDrop { get; set; }

    public float? SmartFiltrationMinKneedleStrength { get; set; }

    public float? SmartFiltrationKTemporal { get; set; }

    public bool EnableAbsentTargetDetection { get; set; } = false;

    public float? SmartFiltrationMinTopScore { get; set; }
}
