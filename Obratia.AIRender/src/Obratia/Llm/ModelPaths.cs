using System.Reflection;

namespace Obratia.Llm;

/// <summary>
/// Where the model files are: the job's modelPath when it names one (for a remote
/// OpenAI-compatible API, its URL), else the models folder next to the program.
/// </summary>
public class ModelPaths
{
    public string ModelPath { get; }

    public ModelPaths(string? modelPath = null)
    {
        ModelPath = string.IsNullOrEmpty(modelPath) ? DefaultModelPath : modelPath;
    }

    public ModelPaths(Configuration configuration) : this(configuration.modelPath)
    {
    }

    public static string DefaultModelPath =>
        Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) ?? Directory.GetCurrentDirectory(), "models");
}
