using Obratia.Stanza.Ttml;

namespace Obratia.Stanza.SignalR.Dto;

/// <summary>
/// Represents a DTO for a Search Result that can be transferred over the network
/// </summary>
public class SearchResult
{
    /// <summary>
    /// Id of the paragraph in where the result was found
    /// </summary>
    public ParagraphId ParagraphId { get; set; }

    /// <summary>
    /// Offset from the beginning of the result paragraph in characters
    /// </summary>
    public int Offset { get; set; }
}
