namespace Obratia.Llm;

/// <summary>
/// Constrains the reply: type "json_schema" with <see cref="json_schema"/>, or "json_object".
/// </summary>
public class ResponseFormat
{
    public required string type { get; init; }

    [System.Text.Json.Serialization.JsonIgnore(Condition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull)]
    public JsonSchemaSpec? json_schema { get; init; }
}
