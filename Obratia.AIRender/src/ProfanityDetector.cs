/*
 * Loads a profanity list once, in the constructor, and splits its entries into plain substrings
 * and case-insensitive regular expressions. DetectProfanity sets a flag on a speech-to-text result
 * when any entry matches, then normalises the text's whitespace. Submit and Drain are empty, so
 * used as a sink it ignores the results it gets.
 */
using Serilog;
using System.Text.RegularExpressions;

public class ProfanityDetector : ISttResultSink
{
    string filePath = string.Empty;
    List<string> plainProfanities = new();
    List<Regex> regexProfanities = new();

    public ProfanityDetector(Configuration? configuration)
    {
        if (configuration?.profanityCSVFile != null)
        {
            filePath = configuration.profanityCSVFile;
            // The whole file is split on commas only, so entries on separate lines need a comma
            // between them or they end up in one entry.
            var lines = File.ReadAllText(filePath).Split(',');
            foreach (var line in lines)
            {
                var trimmed = line.Trim();
                // Entries wrapped in slashes are patterns: "/ab+c/" becomes the regex "ab+c". "//"
                // has length 2 and is not blank, so it is stored as a plain entry.
                if (trimmed.Length > 2 && trimmed.StartsWith("/") && trimmed.EndsWith("/"))
                {
                    var pattern = trimmed.Substring(1, trimmed.Length - 2);
                    try
                    {
                        regexProfanities.Add(new Regex(pattern, RegexOptions.IgnoreCase));
                    }
                    catch (Exception ex)
                    {
                        // A bad pattern stops construction, so the detector is never built from a
                        // partly loaded list.
                        throw new ArgumentException($"Invalid regex in profanity list: {trimmed} ({ex.Message})", ex);
                    }
                }
                else if (!string.IsNullOrWhiteSpace(trimmed))
                {
                    plainProfanities.Add(trimmed);
                }
            }
            Log.Information($"Profanity list loaded from {filePath}");
        }
    }

    public SttResult DetectProfanity(SttResult sttResult)
    {
        bool profanityFound = false;
        foreach (var word in plainProfanities)
        {
            // This is a plain substring test that ignores case, so an entry also matches inside
            // longer words.
            if (sttResult.Text.Contains(word, StringComparison.OrdinalIgnoreCase))
            {
                profanityFound = true;
                break;
            }
        }
        if (!profanityFound)
        {
            foreach (var regex in regexProfanities)
            {
                if (regex.IsMatch(sttResult.Text))
                {
                    profanityFound = true;
                    break;
                }
            }
        }
        if (profanityFound)
        {
            // The flag is only ever set here, never cleared, so an earlier true value is kept.
            sttResult.ProfanityDetected = true;
        }
        
        // Remove any extra white spaces and ensure the text starts with a single space
        sttResult.Text = System.Text.RegularExpressions.Regex.Replace(sttResult.Text, @"\s+", " ").Trim();
        // After Trim the text never starts with a space, so any non-empty text gets one: "  hi\n
        // there " becomes " hi there". Empty text stays empty.
        if (!string.IsNullOrEmpty(sttResult.Text) && !sttResult.Text.StartsWith(" "))
        {
            sttResult.Text = " " + sttResult.Text;
        }
        return sttResult;
    }

    public void Submit(SttResult result) { }

    public void Drain() { }
}
