/*
 * Lists embedding models, written to JSON by member name.
 */
using System.Text.Json.Serialization;
namespace Obratia.Llm;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum EmbeddingModels
{
    embnl3_1b_q4,
    MmEmbeddingQ4
}
