/*
 * Pairs a word with its line number, and ToString returns only the word.
 */
namespace Obratia.Stanza.AutoTimeStamp;

public class Token
{
    public string word;
    public int line;

    public Token(string word, int line)
    {
        this.word = word;
        this.line = line;
    }

    public override string ToString()
    {
        return word;
    }
}
