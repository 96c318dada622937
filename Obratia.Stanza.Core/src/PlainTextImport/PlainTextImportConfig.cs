/*
 * Holds the immutable import settings the Lexer reads: start and end characters decide where it
 * emits paragraph terminators, and CharactersPerLine caps a lexeme's length.
 */
using System.Collections.Generic;

namespace Obratia.Stanza.PlainTextImport
{
    /// <summary>
    /// Describes the user-defined configuration for the plain-text import
    /// </summary>
    public record PlainTextImportConfig
    {
        public static readonly PlainTextImportConfig Default = new PlainTextImportConfig();
        
        /// <summary>
        /// Once a lexeme holds this many characters, the next non-whitespace character starts a new
        /// one, so with 28 a 30-letter word splits into 28 and 2.
        /// </summary>
        public int CharactersPerLine { get; init; } = 28;
        public int LinesPerCaption { get; init; } = 2;
        public IReadOnlyCollection<char> CaptionEndCharacters { get; init; } = new List<char>();
        public IReadOnlyCollection<char> CaptionStartCharacters { get; init; } = new List<char>();
        public bool SquareUpMultilineCaptions { get; init; } = false;
        public bool FormatMultilineCaptionsAsBottomHeavy { get; init; } = false;
        public bool UseCaptionSegmenter { get; init; } = true;
        public string Language { get; init; } = null!;
        public int? Encoding { get; init; } = null!;
        public bool TimedMode { get; init; } = false;
        /// <summary>
        /// When true, the Lexer adds '\n' to the caption start characters, so each existing line
        /// break ends a paragraph.
        /// </summary>
        public bool PreserveExistingLineBreaks { get; init; } = false;
    }
}
