/*
 * Loads an LLM model chosen by enum and reports download progress as nullable integers through a
 * callback.
 */
namespace Obratia.Llm;

public interface ILlmClient
{
    Task<ILlmModel> LoadModel(
        string basePath,
        LlmModels model,
        int maxContext,
        bool? useGpu,
        Action<int?> downloadProgress,
        CancellationToken token,
        bool multiModal = false,
        int parallelSlots = 1);
}
