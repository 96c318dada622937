using System.Collections.Generic;

namespace Obratia.Stanza.Profanity
{
    /// <summary>
    /// A dry run of the profanity word list over a text: the text as it would be written out, the pieces
    /// it is made of, and the ways the list itself is wrong.
    /// </summary>
    public record ProfanityPreview(
        /// <summary>The text with every substitution applied.</summary>
        string Text,
    
        /// <summary>The text as a sequence of unchanged, detected and substituted pieces, so a client can
        /// show them differently without re-deriving the positions.</summary>
        IReadOnlyList<ProfanityPreviewSegment> Segments,
    
        /// <summary>Every reason the list could not target something the way its author meant it.</summary>
        IReadOnlyList<ProfanityWordError> Errors);
}
