using System.Text.Json.Serialization;

namespace Obratia.Llm;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum VisionModels
{
    /// <summary>
    /// Starting at 7 makes these values match the identically named LlmModels members.
    /// </summary>
    visg4_e4b_q4 = 7,
    visg4_e4b_q8,
    visg4_12b_q4,
    visg4_26b_q4,
    visg4_31b_q4,
    /// <summary>
    /// Same value as LlmModels.qwen_v3_32b_UD_Q4_K_XL: requests cast one to the other.
    /// </summary>
    qwen_v3_32b_UD_Q4_K_XL = 13,
    /// <summary>
    /// The aliases share values with existing members, so serialization emits one name for both.
    /// </summary>
    vision_small_v1 = visg4_e4b_q4,
    vision_medium_v1 = visg4_e4b_q8,
    vision_large_v1 = visg4_26b_q4
}
