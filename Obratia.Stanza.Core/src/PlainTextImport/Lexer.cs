using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Obratia.Stanza.PlainTextImport
{
    public abstract record Token;

    /// <param name="Value">The text corresponding to the Lexeme.</param>
    public record Lexeme(string Value, int Index = 0) : Token;

    /// <summary>
    /// Equality ignores FromEndCharacter, so all terminators compare equal and share one hash code.
    /// </summary>
    public record ParagraphTerminator : Token
    {
        public ParagraphTerminator(bool fromEndCharacter = false)
        {
            FromEndCharacter = fromEndCharacter;
        }

        public bool FromEndCharacter { get; }

        public virtual bool Equals(ParagraphTerminator? other)
        {
            return other != null;
        }

        public override int GetHashCode()
        {
            return typeof(ParagraphTerminator).GetHashCode();
        }
    }

    /// <summary>
    /// Processes the contents of a <see cref="CharacterStream"/> where it breaks the input into a sequence of tokens.
    /// These tokens are broken into the following types:
    /// Lexeme - represents one or more words from the input, bound by punctuation or whitespace.
    /// ParagraphTerminator - represents an indication to the caller that the Lexemes returned thus far
    /// should form a complete paragraph.
    /// </summary>
    public class Lexer : IDisposable
    {
        /// <summary>
        /// Closing quotes after an end character stay in the paragraph they close instead of
        /// starting the next one.
        /// </summary>
        public static readonly HashSet<char> rowExtendingCharacters = new HashSet<char>{'\'', '’', '"', '”', '»', '」'};
        public static readonly HashSet<string> nonBreakingTokens = new HashSet<string>{"Dr.", "Esq.", "Hon.", "Jr.", "Mr.", "Mrs.", "Ms.", "Prof.", "Rev.", "Sr.", "Ln.", "St."};
        
        private readonly PlainTextImportConfig _config;
        private readonly CharacterStream _characterStream;
        private int _startIndex;

        public Lexer(PlainTextImportConfig config, CharacterStream characterStream)
        {
            _config = config;
            _characterStream = characterStream;
            _startIndex = 0;
        }

        public IEnumerable<Token> GetTokens()
        {
            // Copied on every call, so adding '\n' below never changes the config.
            var characterEndings = _config.CaptionEndCharacters.ToHashSet();
            var characterStarts = _config.CaptionStartCharacters.ToHashSet();

            // Use new lines as paragraph separators if we want to preserve them
            if (_config.PreserveExistingLineBreaks)
            {
                characterStarts.Add('\n');
            }

            var lexemeBuilder = new StringBuilder();
            // Positions the stream on the first character; empty input yields no tokens.
            _characterStream.MoveNext();
            while (!_characterStream.EndOfStream)
            {
                Lexeme? token;

                // Check for characters representing the beginning of a caption
                if (characterStarts.Contains(_characterStream.Current))
                {
                    if (lexemeBuilder.Length > 0)
                    {
                        yield return new Lexeme(lexemeBuilder.ToString(), _startIndex);
                        lexemeBuilder.Clear();
                    }
                    // The terminator comes before the start character, so that character opens the
                    // new paragraph. A run of start characters gives only one terminator.
                    yield return new ParagraphTerminator();

                    token = HandleCharacter(_characterStream.Current, ref lexemeBuilder);
                    if (token != null)
                    {
                        yield return token;
                    }

                    while (_characterStream.MoveNext() && characterStarts.Contains(_characterStream.Current))
                    {
                        token = HandleCharacter(_characterStream.Current, ref lexemeBuilder);
                        if (token != null)
                        {
                            yield return token;
                        }
                    }

                    // The inner loop has already advanced the stream, so the outer loop must not
                    // advance again.
                    continue;
                }

                var c = _characterStream.Current;
                token = HandleCharacter(c, ref lexemeBuilder);
                if (token != null)
                {
                    yield return token;
                }

                // At end of input Peek returns null and is treated as a space, so an end character
                // at the very end still closes the paragraph.
                var nextChar = _characterStream.Peek() ?? ' ';

                // Handle breaking on the paragraph boundary
                if (characterEndings.Contains(c) && (char.IsWhiteSpace(nextChar) || rowExtendingCharacters.Contains(nextChar)))
                {
                    // if we have a pending terminating character, just eat-up these ones
                    while (_characterStream.MoveNext() && characterEndings.Contains(_characterStream.Current))
                    {
                        token = HandleCharacter(_characterStream.Current, ref lexemeBuilder);
                        if (token != null)
                        {
                            yield return token;
                        }
                    }

                    // Some punctuation should extend past the end of the paragraph
                    if (rowExtendingCharacters.Contains(_characterStream.Current))
                    {
                        token = HandleCharacter(_characterStream.Current, ref lexemeBuilder);
                        if (token != null)
                        {
                            yield return token;
                        }

                        while (_characterStream.MoveNext() && rowExtendingCharacters.Contains(_characterStream.Current))
                        {
                            token = HandleCharacter(_characterStream.Current, ref lexemeBuilder);
                            if (token != null)
                            {
                                yield return token;
                            }
                        }
                    }

                    // The stream now sits on the first character after the end run and extending
                    // quotes; the next loop pass processes it.
                    yield return new Lexeme(lexemeBuilder.ToString(), _startIndex);

                    // Without the caption segmenter, abbreviations such as "Mr." don't end a paragraph
                    var breakParagraph = _config.UseCaptionSegmenter
                        || (!nonBreakingTokens.Contains(lexemeBuilder.ToString().Trim())
                            && !nonBreakingTokens.Contains(token?.Value.Trim()));
                    // Computed before Clear because it needs the builder text. It also checks the
                    // last lexeme emitted above. With '.' as an end character and the segmenter
                    // off, "Mr. Smith" keeps "Mr." inside the paragraph.
                    lexemeBuilder.Clear();
                    if (breakParagraph)
                    {
                        yield return new ParagraphTerminator(true);
                    }
                }
                else
                {
                    // Only this branch advances; the end-character branch has already moved past
                    // its run.
                    _characterStream.MoveNext();
                }
            }

            // Flushes trailing text with no terminator after it.
            if (lexemeBuilder.Length > 0)
            {
                yield return new Lexeme(lexemeBuilder.ToString(), _startIndex);
                lexemeBuilder.Clear();
            }
        }

        /// <summary>
        /// Whitespace closes the current lexeme and is dropped. Other characters are appended. With
        /// CharactersPerLine 28, a 60-character run with no spaces comes out as 28, 28 and 4.
        /// </summary>
        private Lexeme? HandleCharacter(char c, ref StringBuilder lexemeBuilder)
        {
            Lexeme? token = null;
            
            // Handle determining when the current lexeme is complete
            if (char.IsWhiteSpace(c))
            {
                if (lexemeBuilder.Length > 0)
                {
                    token = new Lexeme(lexemeBuilder.ToString(), _startIndex);
                    lexemeBuilder.Clear();
                }
            }
            else
            {
                // Breaking the lexeme based on the limits on length (Lexeme can exceed this if there aren't any break characters)
                if (lexemeBuilder.Length >= _config.CharactersPerLine)
                {
                    token = new Lexeme(lexemeBuilder.ToString(), _startIndex);
                    lexemeBuilder.Clear();
                }

                if (lexemeBuilder.Length == 0)
                {
                    // Records Index of the lexeme's first character, which is a buffer position.
                    _startIndex = _characterStream.Index;
                }
                
                lexemeBuilder.Append(c);
            }

            return token;
        }

        public void Dispose()
        {
            // Disposing the lexer disposes the character stream and its underlying stream.
            _characterStream?.Dispose();
        }
    }
}
