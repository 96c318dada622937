using System.Text;
using System.Text.Json;
using Serilog;
using SkiaSharp;
using Obratia.Llm;

/// <summary>
/// Verifies candidate frames using a Vision-Language Model (VLM):
///   1. Sends the query logo image and the candidate frame (plus an optional magnified crop) to the VLM.
///   2. Asks the VLM to name the brand in the logo and the most prominent brand in the frame.
///   3. If the two brand names match, the frame is retained.
/// </summary>
public class LogoVerifier
{
    public List<FrameSimilaritySearchResult> finalResultsList;
    public List<VerifierFrameDebug> verifierDebug;

    /// <summary>Total number of candidate frames the VLM phase must evaluate.</summary>
    public int TotalCandidates { get; private set; }

    /// <summary>Number of candidate frames completed so far (lock-free read for progress polling).</summary>
    public int VerifiedCount => Volatile.Read(ref _verifiedCount);
    private int _verifiedCount;

    /// <summary>
    /// Desired concurrent VLM fanout; the verifier requests this many backend
    /// slots and clamps down to whatever the model actually reports.
    /// </summary>
    private const int VerifierParallelSlotsRequested = 4;
    
public LogoVerifier()
    {
        finalResultsList = new List<FrameSimilaritySearchResult>();
        verifierDebug = new List<VerifierFrameDebug>();
    }

    /// <summary>
    /// JSON schema used to constrain per-frame verdicts to five short fields.
    /// </summary>
    private static readonly JsonSchemaSpec PerFrameVerdictSchema = new()
    {
        name = "per_frame_verdict",
        schema = new Dictionary<string, object>
        {
            ["type"] = "object",
            ["properties"] = new Dictionary<string, object>
            {
                ["target_brand"] = new Dictionary<string, object> { ["type"] = "string" },
                ["frame_brand"] = new Dictionary<string, object> { ["type"] = "string" },
                ["match"] = new Dictionary<string, object>
                {
                    ["type"] = "string",
                    ["enum"] = new[] { "yes", "no" }
                },
                ["confidence"] = new Dictionary<string, object>
                {
                    ["type"] = "string",
                    ["enum"] = new[] { "high", "medium", "low" }
                },
                ["reason"] = new Dictionary<string, object> { ["type"] = "string" }
            },
            ["required"] = new[] { "target_brand", "frame_brand", "match", "confidence", "reason" }
        },
        strict = true
    };

    /// <summary>
    /// Prompt for the 2-image per-frame verifier (target logo + candidate frame).
    /// Asks the VLM to name the brand independently in each image so that the
    /// two names can be compared downstream.
    /// </summary>
    private const string PerFramePromptTwoImage = """
        You are a brand-identification assistant. You will receive two images.

        Image 1 is a target brand's logo.
        Image 2 is a video frame.

        Independently name the brand in each image. Both "yes" and "no" are common outcomes; judge each pair on its own visual evidence.

          - target_brand: name the brand shown in Image 1 (e.g. "Pepsi", "Coca-Cola", "Nike").
          - frame_brand: name the brand most prominently visible in Image 2. This includes logos (full or partial), team emblems on jerseys / uniforms / equipment, branded products, vending machines, signs, packaging, billboards, storefronts, or wardrobe. A simplified, stylised, alternate, or partial version of the target brand's mark — including a team emblem without legible wordmark text — is still that brand. If multiple brands appear, pick the most prominent. If no brand-bearing element is visible, say "none".
          - match: "yes" if target_brand and frame_brand refer to the SAME real-world brand, including alternate or simplified versions of that brand's mark. Otherwise "no". A different brand with similar colours or shape is "no". A coincidental colour match with no brand visible is "no".

        Examples of valid "yes": target_brand="Pepsi", frame_brand="Pepsi" (logo on a vending machine).
        Examples of valid "no": target_brand="Pepsi", frame_brand="OmegaXL". target_brand="Pepsi", frame_brand="CarShield". target_brand="Pepsi", frame_brand="DreamWorks". target_brand="Pepsi", frame_brand="none".

        Return ONLY JSON: { "target_brand": "<name>", "frame_brand": "<name or 'none'>", "match": "yes"|"no", "confidence": "high"|"medium"|"low", "reason": "<one sentence>" }

        """;

    /// <summary>
    /// Prompt for the 3-image verifier when a predicted crop region is supplied.
    /// Image 3 is the magnified crop; the model may name the brand from either
    /// Image 2 or Image 3.
    /// </summary>
    private const string PerFramePromptThreeImage = """
        You are a brand-identification assistant. You will receive three images.

        Image 1 is a target brand's logo.
        Image 2 is a video frame.
        Image 3 is a magnified region of that same frame.

        Independently name the brand in each image. Both "yes" and "no" are common outcomes; judge each pair on its own visual evidence.

          - target_brand: name the brand shown in Image 1 (e.g. "Pepsi", "Coca-Cola", "Nike").
          - frame_brand: name the brand most prominently visible in Image 2 OR Image 3. This includes logos (full or partial), team emblems on jerseys / uniforms / equipment, branded products, vending machines, signs, packaging, billboards, storefronts, or wardrobe. A simplified, stylised, alternate, or partial version of the target brand's mark — including a team emblem without legible wordmark text — is still that brand. If multiple brands appear, pick the most prominent. If no brand-bearing element is visible, say "none".
          - match: "yes" if target_brand and frame_brand refer to the SAME real-world brand, including alternate or simplified versions of that brand's mark. Otherwise "no". A different brand with similar colours or shape is "no". A coincidental colour match with no brand visible is "no".

        Examples of valid "yes": target_brand="Pepsi", frame_brand="Pepsi" (logo on a vending machine).
        Examples of valid "no": target_brand="Pepsi", frame_brand="OmegaXL". target_brand="Pepsi", frame_brand="CarShield". target_brand="Pepsi", frame_brand="DreamWorks". target_brand="Pepsi", frame_brand="none".

        Return ONLY JSON: { "target_brand": "<name>", "frame_brand": "<name or 'none'>", "match": "yes"|"no", "confidence": "high"|"medium"|"low", "reason": "<one sentence>" }

        """;

    /// <summary>Reproduce the overlap crop with the given global index from a frame image (index 0 is the whole frame and yields null).</summary>
    private static SKBitmap ExtractCropBitmap(string frameImagePath, int cropIndex, CropScheme scheme)
    {
        // Crop index 0 means the whole frame, so there is nothing to extract and the caller falls
        // back to the two-image prompt.
        if (cropIndex == 0)
            return null;

        using var frame = SKBitmap.Decode(frameImagePath);
        if (frame is null)
            return null;

        // Global crop indices are numbered layer by layer. Index 0 is the whole frame, and layer 2
        // starts at offset 1. Each layer's crops are regenerated here in the same order, so an
        // index maps back to the same region. For example, if layer 2 yields 4 crops, it covers
        // indices 1–4 and layer 3 starts at 5.
        var offset = 1;
        for (var layer = 2; layer <= scheme.NumLayers; layer++)
        {
            // Layer n splits the frame into a 2^(n-1) by 2^(n-1) grid, so layer 2 is 2×2 and layer
            // 3 is 4×4.
            var targetDim = 1 << (layer - 1);
            var clusters = LogoDetector.OverlappingCropBitmaps(frame, targetDim, targetDim, scheme.Overlap).ToList();
            var localIdx = cropIndex - offset;
            if (localIdx >= 0 && localIdx < clusters.Count)
            {
                var extracted = clusters[localIdx];
                // Only the selected crop survives. Every sibling bitmap is disposed, and ownership
                // of the returned one passes to the caller.
                for (var i = 0; i < clusters.Count; i++)
                {
                    if (i != localIdx)
                        clusters[i].Dispose();
                }

                return extracted;
            }

            foreach (var bmp in clusters)
                bmp.Dispose();

            offset += clusters.Count;
        }

        // An index beyond the last layer yields null, which leads to two-image verification rather
        // than an error.
        return null;
    }

    public async Task VerifyMultipleImages(Configuration configuration, string queryImagePath, List<FrameSimilaritySearchResult> similaritySearchResultList, string tempFrameDirectoryPath, CropScheme cropScheme, CancellationToken token)
    {
        // This context size is shared by the model load and the chat session, and all of the
        // images plus the prompt must fit inside it.
        ulong contextSize = 8192;
        ModelPaths modelPath = new(configuration);
        var client = LlmClientFactory.Create(modelPath.ModelPath, configuration.apiKey, configuration.sharedRouterPort, configuration.allowModelSharing ?? false, configuration.allowDuplicateModelInstances ?? false);

        // Check if similaritySearchResultList is empty
        if (similaritySearchResultList.Count == 0)
        {
            // With no candidates, the model is never loaded. Note that the client has already been
            // created at this point.
            Log.Information("No similar frames found for verification - returning empty results.");
            return;
        }

        // Monitoring starts only after the empty-list early return, which keeps it paired with the
        // EndMonitorTask call at the end.
        GpuManager.StartMonitorTask(token);

        ILlmModel? model = null;
        try
        {
            var candidateCount = similaritySearchResultList.Count;
            // Ask for a modest fanout; the backend reports how many slots it grants.
            var requested = Math.Min(VerifierParallelSlotsRequested, candidateCount);
            model = await client.LoadModel(modelPath.ModelPath, configuration.summarizationModel ?? LlmModels.vllmClawG4NVFP426B_GemmaForConditionalGeneration, (int)contextSize, configuration.useGPU, null, token, multiModal: true, parallelSlots: requested);
            // The backend may grant more or fewer slots than were requested. The clamp keeps the
            // fanout at least 1 and never larger than the number of candidates.
            var fanout = Math.Clamp(model.ParallelSlots, 1, candidateCount);
            Log.Information("Logo verifier: {count} candidate frame(s), fanning out {fanout}-wide (backend slots={slots}).",
                candidateCount, fanout, model.ParallelSlots);

            // Resize every VLM input to a patchSize-aligned dimension pair at the
            // middle entry of the model's supported image token sizes.
            var ggmlModel = GgmlModelInfo.GetModel((configuration.summarizationModel ?? LlmModels.vllmClawG4NVFP426B_GemmaForConditionalGeneration).ToString());
            var vlmPatchSize = ggmlModel.PatchSize;
            var imageTokenSizes = ggmlModel.SupportedImageTokenSizes;
            // This picks the middle entry of the supported sizes. With sizes [256, 512, 1024], for
            // example, Length/2 = 1 selects 512.
            var vlmTargetTokens = imageTokenSizes[imageTokenSizes.Length / 2];
            Log.Information("Logo verifier: resizing VLM inputs to a {patch}px-multiple at ~{tokens} tokens (model {model}).",
                vlmPatchSize, vlmTargetTokens, ggmlModel.Model);

            // Per-candidate results land by index; all candidates run on one shared chat session.
            var keepFlags = new bool[candidateCount];
            // Each parallel worker writes only its own slot, so these arrays need no lock and results
            // keep the candidate order.
            var frameDebug = new VerifierFrameDebug[candidateCount];
            TotalCandidates = candidateCount;
            // The counter is reset before the fan-out starts, so progress polling begins at 0 for this
            // run.
            Interlocked.Exchange(ref _verifiedCount, 0);
            var session = await model.GetChatSession("", token, (int)contextSize);
            try
            {
                await Parallel.ForEachAsync(Enumerable.Range(0, candidateCount),
                    new ParallelOptions { MaxDegreeOfParallelism = fanout, CancellationToken = token },
                    async (i, ct) =>
                    {
                        var (keep, debug) = await VerifyOneFrameAsync(session, queryImagePath,
                            similaritySearchResultList[i], tempFrameDirectoryPath, cropScheme, vlmPatchSize, vlmTargetTokens, ct);
                        keepFlags[i] = keep;
                        frameDebug[i] = debug;
                        // The count is incremented only after a frame's results are stored, so
                        // VerifiedCount never runs ahead of the stored data.
                        Interlocked.Increment(ref _verifiedCount);
                    });
            }
            finally
            {
                // The session is disposed even on cancellation or failure. In that case the exception
                // propagates after the model and GPU monitor cleanup below.
                session?.Dispose();
            }

            // Debug entries are appended in candidate order, one per frame, whether the frame was kept
            // or dropped.
            verifierDebug.AddRange(frameDebug);

            // Remove unkept items from the sorted list (descending) so finalResultsList
            // keeps the retained matches in similarity order.
            for (var i = candidateCount - 1; i >= 0; i--)
            {
                // Removing from the end keeps the indices of the not-yet-visited items aligned with
                // keepFlags. Note that this mutates the caller's list.
                if (!keepFlags[i])
                    similaritySearchResultList.RemoveAt(i);
            }
            finalResultsList.AddRange(similaritySearchResultList);
        }
        finally
        {
            model?.Dispose();
            GpuManager.EndMonitorTask();
        }
    }

    /// <summary>
    /// Verify a single candidate frame against the query logo using the VLM,
    /// using a 3-image input when a predicted region crop is available.
    /// Returns whether the frame should be retained and the per-frame debug record.
    /// </summary>
    private async Task<(bool keep, VerifierFrameDebug debug)> VerifyOneFrameAsync(
        ILlmChatSession session,
        string queryImagePath,
        FrameSimilaritySearchResult frame,
        string tempFrameDirectoryPath,
        CropScheme? cropScheme,
        int patchSize, int targetTokens, CancellationToken token)
    {
        token.ThrowIfCancellationRequested();

        // Frame files must be named by zero-padded 8-digit frame number, for example frame 42 is
        // 00000042.jpg.
        var frameImagePath = Path.Combine(tempFrameDirectoryPath, $"{frame.FrameNumber:D8}.jpg");

        // When a specific overlap crop was predicted as the best subregion,
        // run the VLM with a 3-image input (logo + full frame + magnified crop).
        string? tempCropFile = null;
        // BestCropIndex 0 is the whole frame, so only a positive index, together with a scheme,
        // adds a third image.
        if (frame.BestCropIndex > 0 && cropScheme is not null)
        {
            using var cropBitmap = ExtractCropBitmap(frameImagePath, frame.BestCropIndex, cropScheme);
            if (cropBitmap is not null)
            {
                // GetTempFileName creates a .tmp file, and only the .jpg path is written and later
                // deleted, so the .tmp file is left behind.
                tempCropFile = Path.ChangeExtension(Path.GetTempFileName(), ".jpg");
                using var cropData = cropBitmap.Encode(SKEncodedImageFormat.Jpeg, 90);
                await File.WriteAllBytesAsync(tempCropFile, cropData.ToArray(), token);
                Log.Information($"Frame {frame.FrameNumber}: using crop index {frame.BestCropIndex} for VLM verification.");
            }
        }

        Log.Information($"Verifying frame {frame.FrameNumber} ({frameImagePath}) against {queryImagePath}.");

        // Build prompt + image list depending on whether a crop is in play.
        string basePrompt;
        string[] imagePaths;
        if (tempCropFile is not null)
        {
            basePrompt = PerFramePromptThreeImage;
            imagePaths = [queryImagePath, frameImagePath, tempCropFile];
        }
        else
        {
            basePrompt = PerFramePromptTwoImage;
            imagePaths = [queryImagePath, frameImagePath];
        }

        // Per-frame VLM call: 2–3 images plus the per-pair prompt.
        // Strict JSON schema constrains the output.
        string rawJson;
        try
        {
            rawJson = await CompletionWithImagesJsonSchema(
                session,
                basePrompt, imagePaths,
                PerFrameVerdictSchema, patchSize, targetTokens,
                token);
        }
        finally
        {
            // The crop file is removed whether the VLM call succeeds, fails or is cancelled. A
            // delete failure is ignored so that it cannot mask the verdict or the original
            // exception.
            if (tempCropFile is not null && File.Exists(tempCropFile))
            {
                try { File.Delete(tempCropFile); } catch { /* best-effort */ }
            }
        }

        var verdict = TryParsePerFrameVerdict(rawJson);

        bool keep;
        string decision;
        if (verdict is null)
        {
            keep = false;
            // Unparseable output counts as a rejection, so a model glitch can only drop a frame,
            // never keep one.
            decision = "PARSE_FAIL → dropping";
            Log.Warning("Per-frame verifier: failed to parse JSON for frame {fn}. Raw: {raw}", frame.FrameNumber, rawJson);
        }
        else
        {
            // The verdict comes from a fuzzy match between the VLM-named target
            // brand and the VLM-named frame brand. The VLM's own `match` field
            // is only logged for diagnostics.
            keep = BrandNamesMatch(verdict.target_brand, verdict.frame_brand);
            decision = $"target=\"{verdict.target_brand}\" frame=\"{verdict.frame_brand}\" " +
                       $"VLM_match={verdict.match} prog_match={(keep ? "yes" : "no")} " +
                       $"confidence={verdict.confidence}";
        }

        Log.Information("Frame {fn} (score {s:F4}): {desc}",
            frame.FrameNumber, frame.SimilarityScore, decision);

        var debug = new VerifierFrameDebug
        {
            FrameNumber = frame.FrameNumber,
            SimilarityScore = frame.SimilarityScore,
            TargetBrand = verdict?.target_brand,
            FrameBrand = verdict?.frame_brand,
            VlmMatch = verdict?.match,
            Confidence = verdict?.confidence,
            Reason = verdict?.reason,
            Kept = keep
        };

        return (keep, debug);
    }

    /// <summary>
    /// Normalise a brand name by lower-casing and removing every
    /// non-alphanumeric character. So "Pepsi" and "Pepsi!" both reduce to
    /// "pepsi", and "Norwegian Flag" becomes "norwegianflag".
    /// </summary>
    internal static string Normalize(string s) =>
        new((s ?? "").ToLowerInvariant().Where(char.IsLetterOrDigit).ToArray());

    /// <summary>
    /// Fuzzy brand-name match. Inputs are normalised (lower-cased, alphanumeric
    /// only) and compared with bidirectional substring containment.
    /// </summary>
    private static bool BrandNamesMatch(string targetBrand, string frameBrand)
    {
        var t = Normalize(targetBrand);
        var f = Normalize(frameBrand);
        // A missing or punctuation-only name normalises to empty. It is rejected here because an
        // empty string is contained in every string and would otherwise match anything.
        if (string.IsNullOrEmpty(t) || string.IsNullOrEmpty(f)) return false;
        // "None", "No brand" and "no logo" all normalise to these forms. Without this check, a
        // target brand containing them as a substring could match.
        if (f is "none" or "nobrand" or "nologo") return false;
        // The containment check runs both ways, so "Coca-Cola" matches "Coca-Cola Zero". A short
        // name like "ge" would match any brand that contains it.
        return t.Contains(f, StringComparison.Ordinal) || f.Contains(t, StringComparison.Ordinal);
    }

    /// <summary>
    /// Property names mirror the schema fields exactly. The deserialiser is also case-insensitive.
    /// </summary>
    private class PerFrameVerdict
    {
        public string target_brand { get; set; }
        public string frame_brand { get; set; }
        public string match { get; set; }
        public string confidence { get; set; }
        public string reason { get; set; }
    }

    /// <summary>
    /// Balanced-brace scan for the first top-level JSON object in the output —
    /// any text before it is ignored.
    /// </summary>
    private static PerFrameVerdict? TryParsePerFrameVerdict(string raw)
    {
        if (string.IsNullOrWhiteSpace(raw)) return null;
        var start = raw.IndexOf('{');
        if (start < 0) return null;

        // Braces inside JSON string values are counted too, so a "reason" containing an unbalanced
        // brace can cut the object short and make parsing fail.
        var depth = 0;
        var end = -1;
        for (var i = start; i < raw.Length; i++)
        {
            if (raw[i] == '{') depth++;
            else if (raw[i] == '}')
            {
                depth--;
                if (depth == 0) { end = i; break; }
            }
        }
        // Output with no closing brace, such as truncated output, yields no verdict.
        if (end < 0) return null;

        var json = raw.Substring(start, end - start + 1);
        try
        {
            return JsonSerializer.Deserialize<PerFrameVerdict>(json,
                new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
        }
        catch (Exception ex)
        {
            Log.Warning(ex, "Failed to deserialize per-frame verdict JSON");
            return null;
        }
    }

    private static async Task<string> CompletionWithImagesJsonSchema(
        ILlmChatSession session,
        string prompt,
        string[] imagePaths,
        JsonSchemaSpec schema,
        int patchSize, int targetTokens,
        CancellationToken token)
    {
        var request = new ChatCompletionRequest
        {
            messages = [
                new Message
                {
                    // Every image and the prompt go into one user message. Images are added first
                    // and the text last, in the order the prompt refers to them as Image 1, 2 and
                    // 3.
                    role = "user",
                    content = []
                }
            ],
            stream = true,
            response_format = new ResponseFormat
            {
                type = "json_schema",
                json_schema = schema
            }
        };

        foreach (var imagePath in imagePaths)
        {
            var url = await ImageToResizedUrlContent(imagePath, patchSize, targetTokens, token);
            request.messages[0].content.Add(new ImageUrlContent
            {
                type = "image_url",
                image_url = new ImageUrl { url = url }
            });
        }

        request.messages[0].content.Add(new TextContent
        {
            type = "text",
            text = prompt
        });

        var raw = new StringBuilder();
        await foreach (var message in session.ChatCompletion(request, token))
        {
            raw.Append(message);
        }
        // Streamed chunks are concatenated, and the parser then skips any text outside the JSON
        // object.
        return raw.ToString().Trim();
    }

    /// <summary>
    /// Resize a VLM input image to a patchSize-aligned dimension pair of the
    /// given approximate token count (see <see cref="DibModules.ComputeResizeDimensions"/>)
    /// and return it as a base64 data URL; unresizable inputs and failures
    /// fall back to the plain file data URL.
    /// </summary>
    private static async Task<string> ImageToResizedUrlContent(string imagePath, int patchSize, int targetTokens, CancellationToken token)
    {
        try
        {
            using var source = SKBitmap.Decode(imagePath);
            if (source is not null && source.Width > 0 && source.Height > 0)
            {
                var (w, h) = DibModules.ComputeResizeDimensions(source.Width, source.Height, patchSize, targetTokens);
                // Images are only ever shrunk. If the computed size is not smaller in pixel area,
                // the original file is sent as is.
                if ((long)w * h < (long)source.Width * source.Height)
                {
                    using var resized = source.Resize(new SKSizeI(w, h), default(SKSamplingOptions));
                    if (resized is not null)
                    {
                        using var image = SKImage.FromBitmap(resized);
                        using var jpeg = image.Encode(SKEncodedImageFormat.Jpeg, 90);
                        return OpenAICompatibleChatSession.JpegBufferToBase64String(jpeg.ToArray());
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Any decode or resize failure falls through and sends the original file, so one bad
            // image does not fail the frame.
            Log.Warning(ex, "VLM input resize failed for {path}; sending original.", imagePath);
        }

        return await OpenAICompatibleChatSession.ImagePathToUrlContent(imagePath, token);
    }
    
    public async Task ExecuteLogoVerificationProcess(Configuration configuration, string queryImagePath, List<FrameSimilaritySearchResult> similaritySearchResultList, string tempFrameDirectoryPath, CropScheme cropScheme, CancellationToken token)
    {
        // Log similarity scores and frame rates before VLM verification
        foreach (var result in similaritySearchResultList)
        {
            Log.Information($"Timecode {result.TimeCode} Frame {result.FrameNumber} - Similarity Score: {result.SimilarityScore}");
        }

        // Log total number of similar frames found
        Log.Information("TOTAL similar frames found: {Count}", similaritySearchResultList.Count);

        // Results accumulate in finalResultsList across calls, and nothing here clears it.
        await VerifyMultipleImages(configuration, queryImagePath, similaritySearchResultList, tempFrameDirectoryPath, cropScheme, token);

        // Log the final results
        Log.Information($"Logo verification completed. Found {finalResultsList.Count} frames with matching logos or brand names.");
        foreach (var result in finalResultsList)
        {
            Log.Information($"Timecode {result.TimeCode} Frame {result.FrameNumber} (score: {result.SimilarityScore})");
        }
    }

    public List<FrameSimilaritySearchResult> OutputFinalFrameSimilarityResults()
    {
        return finalResultsList;
    }

    public List<VerifierFrameDebug> OutputVerifierDebug()
    {
        return verifierDebug;
    }
}
