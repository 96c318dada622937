/*
 * Holds one word with optional begin time, end time and confidence, plus a line index that
 * defaults to -1.
 */
namespace Obratia.Stanza.AutoTimeStamp;

public class ResultWord
{
    public float? conf;
    public float? begin;
    public float? end;
    public string word;
    public int line;
    public ResultWord(string word, float? begin, float? end, float? conf, int line = -1)
    {
        this.begin = begin;
        this.end = end;
        this.conf = conf;
        this.word = word;
        this.line = line;
    }

    public override string ToString()
    {
        // The line is shown only when it is 0 or above, and null values print as empty.
        return $"{{{word}, {begin}, {end}, {conf}{(line > -1 ? ", " + line.ToString(): "")}}}";
    }
}
