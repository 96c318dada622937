/*
 * Defines job states and the word-or-punctuation kind of a token.
 */
using System.Text.Json.Serialization;

namespace Obratia.Stanza.Converters.TtsApiDtos;

public enum JobState
{
    Opened,
    Closed,
    Failed
}

public enum WordType
{
    Word,
    Punctuation
}
