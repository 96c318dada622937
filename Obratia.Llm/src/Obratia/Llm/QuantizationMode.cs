/*
 * Lists quantization modes, written to JSON by name; None is value zero.
 */
using System.Text.Json.Serialization;
namespace Obratia.Llm;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum QuantizationMode
{
    None, FP16, Q3_K_L, Q3_K_XL, IQ4_XS, Q4_K_M, Q4_K_XL, Q5_K_M, Q6_K, Q6_K_XL, Q8_0,
    Q8_K_XL, G4_Q4, G4_Q8, G4_26B
}
