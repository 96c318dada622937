/*
 * Lists language models, written to JSON by member name.
 */
using System.Text.Json.Serialization;
namespace Obratia.Llm;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum LlmModels
{
    Llama3_1_8b,
    Llama3_2_3b,
    trg3_fast,
    trg3_med,
    trg3_large,
    trg3_largeplus,
    trg3_huge,
    /// <summary>
    /// These values, 7 to 11, and qwen's 13 match VisionModels, so casts between the enums depend
    /// on this order.
    /// </summary>
    visg4_e4b_q4,
    visg4_e4b_q8,
    visg4_12b_q4,
    visg4_26b_q4,
    visg4_31b_q4,
    Phi_4_multimodal_instruct_Q4_K_S,
    qwen_v3_32b_UD_Q4_K_XL,
    vllmClawG4NVFP426B_GemmaForConditionalGeneration
}
