/*
 * Defines a contract for turning images, text, image-text pairs and video frames into float
 * vectors, with default batch helpers. The batch helpers run the single-image EmbedImageAsync
 * overloads concurrently under a semaphore and store each result at its input index. They collect
 * failures and throw them together once every call has finished. EmbedVideoChunkAsync uses the
 * bitmap batch helper, averages the per-frame vectors and scales the mean to unit length.
 */
using SkiaSharp;

namespace AIRender.Services;

public interface IMultimodalEmbedder : IDisposable
{
    public const int DefaultMaxImageDim = 448;
    public const string DefaultPromptPrefix = "Represent the given image.";
    public const string MediaMarker = "<__media__>";

    string ModelName { get; }
    Task<float[]> EmbedImageAsync(string imagePath, string? promptPrefix = null, int maxDim = DefaultMaxImageDim, CancellationToken token = default);
    Task<float[]> EmbedImageAsync(SKBitmap bitmap, string? promptPrefix = null, int maxDim = DefaultMaxImageDim, CancellationToken token = default);
    Task<float[]> EmbedTextAsync(string text, CancellationToken token = default);
    Task<float[]> EmbedImageWithTextAsync(string imagePath, string text, string? promptPrefix = null, int maxDim = DefaultMaxImageDim, CancellationToken token = default);
    Task<float[]> EmbedVideoAsync(IReadOnlyList<byte[]> frameJpegBytes, double fps = 1.0, CancellationToken token = default);

    /// <summary>
    /// Output order matches input order because each task writes only its own index i; any failure
    /// makes the whole call throw rather than return partial results.
    /// </summary>
    async Task<float[][]> EmbedImagesAsync(string[] imagePaths, string? promptPrefix = null, int maxDim = DefaultMaxImageDim, int maxConcurrent = 32, CancellationToken token = default)
    {
        if (imagePaths.Length == 0) return [];

        // The permit count is capped at the input length, so 3 paths with maxConcurrent 32 give a
        // semaphore of 3.
        var semaphore = new SemaphoreSlim(Math.Min(maxConcurrent, imagePaths.Length));
        var results = new float[imagePaths.Length][];
        var exceptions = new System.Collections.Concurrent.ConcurrentQueue<Exception>();

        var tasks = imagePaths.Select(async (path, i) =>
        {
            // The wait sits outside the try, so a cancellation here is not queued or released; it
            // surfaces from Task.WhenAll instead.
            await semaphore.WaitAsync(token);
            try
            {
                results[i] = await EmbedImageAsync(path, promptPrefix, maxDim, token);
            }
            catch (Exception ex)
            {
                exceptions.Enqueue(ex);
            }
            finally
            {
                semaphore.Release();
            }
        });

        await Task.WhenAll(tasks);

        if (exceptions.Count > 0)
        {
            throw new AggregateException("One or more embedding requests failed.", exceptions);
        }

        return results;
    }

    /// <summary>
    /// Follows the same concurrency, ordering and error rules as the path overload, but calls the
    /// bitmap EmbedImageAsync.
    /// </summary>
    async Task<float[][]> EmbedImagesAsync(SKBitmap[] bitmaps, string? promptPrefix = null, int maxDim = DefaultMaxImageDim, int maxConcurrent = 32, CancellationToken token = default)
    {
        if (bitmaps.Length == 0) return [];

        var semaphore = new SemaphoreSlim(Math.Min(maxConcurrent, bitmaps.Length));
        var results = new float[bitmaps.Length][];
        var exceptions = new System.Collections.Concurrent.ConcurrentQueue<Exception>();

        var tasks = bitmaps.Select(async (bitmap, i) =>
        {
            await semaphore.WaitAsync(token);
            try
            {
                results[i] = await EmbedImageAsync(bitmap, promptPrefix, maxDim, token);
            }
            catch (Exception ex)
            {
                exceptions.Enqueue(ex);
            }
            finally
            {
                semaphore.Release();
            }
        });

        await Task.WhenAll(tasks);

        if (exceptions.Count > 0)
        {
            throw new AggregateException("One or more embedding requests failed.", exceptions);
        }

        return results;
    }

    /// <summary>
    /// Mean-pools the frames: each dimension is summed, then divided by the frame count, then
    /// divided by the Euclidean norm. For example, [1,0] and [0,1] give a mean of [0.5,0.5] and a
    /// norm of about 0.707, so the result is about [0.707,0.707].
    /// </summary>
    async Task<float[]> EmbedVideoChunkAsync(SKBitmap[] frames, string? promptPrefix = null, int maxDim = DefaultMaxImageDim, int maxConcurrent = 32, CancellationToken token = default)
    {
        var batchEmbeddings = await EmbedImagesAsync(frames, promptPrefix, maxDim, maxConcurrent, token);
        // Needs at least one frame, because the vector length is read from the first embedding.
        int dim = batchEmbeddings[0].Length;
        var mean = new float[dim];

        foreach (var emb in batchEmbeddings)
        {
            for (int j = 0; j < dim; j++)
            {
                mean[j] += emb[j];
            }
        }

        float norm = 0;
        for (int j = 0; j < dim; j++)
        {
            mean[j] /= batchEmbeddings.Length;
            norm += mean[j] * mean[j];
        }

        norm = (float)Math.Sqrt(norm);
        // An all-zero mean is returned unchanged instead of being divided by zero.
        if (norm > 0)
        {
            for (int j = 0; j < dim; j++) mean[j] /= norm;
        }

        return mean;
    }
}
