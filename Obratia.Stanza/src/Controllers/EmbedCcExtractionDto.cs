namespace Obratia.Stanza.Controllers;

/// <summary>
/// The caption channel to extract from the project's media, and whether to skip decoding its
/// video data.
/// </summary>
public record EmbedCcExtractionDto(int Channel, bool SkipVideoData, string CallerId);
