namespace Obratia.Llm;

/// <summary>
/// A named JSON schema the reply must follow; with strict set, the server decodes only what the
/// schema allows.
/// </summary>
public class JsonSchemaSpec
{
    public required string name { get; init; }
    public required object schema { get; init; }
    public bool strict { get; init; }
}
