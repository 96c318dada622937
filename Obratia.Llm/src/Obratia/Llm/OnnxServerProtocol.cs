namespace Obratia.Llm;

public static class OnnxServerProtocol
{
    /// <summary>
    /// Every ONNX endpoint lies under this prefix, so the other paths must keep starting with it.
    /// </summary>
    public const string PathPrefix = "/onnx";
    public const string EmbedPath = "/onnx/embed";

    public const string InfoPath = "/onnx/info";
    public const string ReleasePath = "/onnx/release";

    /// <summary>Content type for raw binary request and response bodies.</summary>
    public const string OctetStream = "application/octet-stream";
}
