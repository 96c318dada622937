/// <summary>
/// Body of ts-stt-server's POST /configure: the job's configuration (model, language, translate,
/// prompt, GPU and DTW choices), the model file, and the GPU among those the server sees.
/// </summary>
public record StartWhisperParams(Configuration Configuration, string FullModelPath, int GpuDevice);
