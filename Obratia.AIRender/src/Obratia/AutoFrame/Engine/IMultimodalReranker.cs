/*
 * Defines a disposable reranker that scores text documents, images, or images against a query
 * image, and returns score and index pairs. ScoreAsync scores one pair from untyped content arrays
 * with a given instruction.
 */
namespace Obratia.AutoFrame.Engine;

/// <summary>
/// Abstraction for a multimodal (text and image) reranker.
/// </summary>
public interface IMultimodalReranker : IDisposable
{
    public const string DefaultTextInstruction = "Given a search query, retrieve relevant candidates that answer the query.";
    public const string DefaultImageInstruction = "Given a text query, determine if the image is relevant.";
    public const string DefaultImageToImageInstruction = "Given a query image, find images that show the same object or scene.";

    /// <summary>
    /// This default instruction is a copy of DefaultTextInstruction, not a reference to it. C#
    /// writes default parameter values into each call site, so changing the constant alone leaves
    /// this default as it is.
    /// </summary>
    Task<List<(float score, int index)>> RerankTextAsync(
        string query,
        string[] documents,
        string instruction = "Given a search query, retrieve relevant candidates that answer the query.",
        CancellationToken token = default);

    /// <summary>
    /// The same holds for DefaultImageInstruction.
    /// </summary>
    Task<List<(float score, int index)>> RerankImagesAsync(
        string query,
        string[] imagePaths,
        string instruction = "Given a text query, determine if the image is relevant.",
        CancellationToken token = default);

    Task<List<(float score, int index)>> RerankImageToImageAsync(
        string queryImagePath,
        string[] documentImagePaths,
        string instruction = "Given a query image, find images that show the same object or scene.",
        CancellationToken token = default);

    /// <summary>
    /// Single scalar relevance score for a query/document pair.
    /// </summary>
    Task<float> ScoreAsync(
        object[] queryContent,
        object[] docContent,
        string instruction,
        CancellationToken token);
}
