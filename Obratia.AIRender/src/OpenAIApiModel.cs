using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using SkiaSharp;
using Obratia.Llm;
using Serilog;

/// <summary>
/// Represents a content item for an image URL in the API request, containing a base64-encoded image.
/// </summary>
public class ImageUrl
{
    /// <summary>
    /// The url holds a data URL, so its size grows with the image size.
    /// </summary>
    public required string url { get; init; } // Base64-encoded image, e.g., "data:image/jpeg;base64,<encoded_data>"
}

/// <summary>
/// Abstract base class for content types in API messages, supporting polymorphic serialization.
/// </summary>
[JsonDerivedType(typeof(TextContent))]
[JsonDerivedType(typeof(ImageUrlContent))]
[JsonDerivedType(typeof(VideoImageListContent))]
public abstract class Content
{
    /// <summary>
    /// The type string is set separately from the subclass, so callers must keep the two
    /// consistent.
    /// </summary>
    public required string type { get; init; } // Discriminator: "text", "image_url", or "video"
}

/// <summary>
/// Represents a text content item in an API request, containing a text prompt.
/// </summary>
public class TextContent : Content
{
    public required string text { get; init; } // The textual instruction or input
}

public class VideoImageListContent : Content
{
    public required string[] video { get; init; }
}

/// <summary>
/// Represents an image URL content item in an API request, containing base64-encoded image data.
/// </summary>
public class ImageUrlContent : Content
{
    public required ImageUrl image_url { get; init; } // Base64-encoded image
}

/// <summary>
/// Represents a message in the API request, associating content with a role (e.g., "user").
/// The content can include text prompts, base64-encoded images and video frame lists.
/// </summary>
public class Message
{
    public required string role { get; init; }
    public required List<Content> content { get; init; }
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public List<ToolCall>? tool_calls { get; set; }
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? tool_call_id { get; set; }
    /// <summary>
    /// This produces a deep copy, so changing a clone's content or tool calls leaves the source
    /// message untouched.
    /// </summary>
    public Message Clone()
    {
        var copyCont = new Message
        {
            role = role,
            content = content.Select<Content, Content>(c =>
            {
                switch (c)
                {
                    case TextContent t:
                        return new TextContent { type = t.type, text = t.text };
                    case ImageUrlContent i:
                        return new ImageUrlContent { type = i.type, image_url = new ImageUrl { url = i.image_url.url } };
                    case VideoImageListContent v:
                        // ToArray copies the frame list, so the clone does not share its array
                        // with the source.
                        return new VideoImageListContent { type = v.type, video = v.video.ToArray() };
                    default:
                        // A new Content subclass must get a case here, or cloning a message that
                        // contains it will throw.
                        throw new NotSupportedException($"Content type {c.GetType().Name} not supported for deep copy");
                }
                
            }).ToList(),
            tool_calls = tool_calls?.Select(t => new ToolCall
            {
                id = t.id,
                type = t.type,
                function = new FunctionCall
                {
                    name = t.function.name,
                    arguments = t.function.arguments
                }
            }).ToList(),
            tool_call_id = tool_call_id
        };
        return copyCont;
    }
}

/// <summary>
/// Tool definition in OpenAI-compatible format.
/// </summary>
public class ToolDef
{
    public string type { get; init; } = "function";
    public required FunctionDef function { get; init; }
}

public class FunctionDef
{
    public required string name { get; init; }
    public required string description { get; init; }
    public required object parameters { get; init; }
}

/// <summary>
/// Tool call returned by model in assistant message.
/// </summary>
public class ToolCall
{
    public required string id { get; init; }
    public string type { get; init; } = "function";
    public required FunctionCall function { get; init; }
}

public class FunctionCall
{
    public required string name { get; set; }
    public required string arguments { get; set; }
}
