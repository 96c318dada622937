namespace Obratia.Stanza.Ttml;

/// <summary>One paragraph's new markup, as a client sends it in a batch of edits.</summary>
public record ParagraphUpdate(ParagraphId ParagraphId, string ParagraphTtml);
