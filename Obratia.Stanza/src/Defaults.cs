/*
 * Supplies starting values for new items. These are a TTML document skeleton and default program,
 * file and project names. The skeleton defines a default style, bold, italic and underline styles,
 * five text-alignment styles, and an empty body div.
 */
using System.Globalization;

namespace Obratia.Stanza;

public static class Defaults
{
    /// <summary>
    /// The three regions share the same origin and extent, covering the middle 80% of the frame.
    /// They differ only in displayAlign: before, center and after stack text at the top, middle or
    /// bottom. timeBase media ties timings to the media clock.
    /// </summary>
    public const string Ttml =
@"<?xml version=""1.0"" encoding=""UTF-8""?>
<tt xmlns=""http://www.w3.org/ns/ttml""
    xmlns:tts=""http://www.w3.org/ns/ttml#styling""
    xmlns:ttp=""http://www.w3.org/ns/ttml#parameter""
    xmlns:ttm=""http://www.w3.org/ns/ttml#metadata""
    xmlns:tele=""http://www.obratia.net""
    xmlns:ebutts=""urn:ebu:tt:style""
    xml:lang=""en""
    ttp:timeBase=""media"">
    <head>
        <styling>
            <style xml:id=""defaultStyle"" tts:fontFamily=""proportionalSansSerif"" tts:fontSize=""100%"" tts:textAlign=""center""/>

            <style xml:id=""bold"" tts:fontWeight=""bold""/>
            <style xml:id=""italic"" tts:fontStyle=""italic""/>
            <style xml:id=""underline"" tts:textDecoration=""underline""/>

            <style xml:id=""alignStart"" tts:textAlign=""start""/>
            <style xml:id=""alignLeft"" tts:textAlign=""left""/>
            <style xml:id=""alignCenter"" tts:textAlign=""center""/>
            <style xml:id=""alignEnd"" tts:textAlign=""end""/>
            <style xml:id=""alignRight"" tts:textAlign=""right""/>
        </styling>
        <layout>
            <region xml:id=""Top"" tts:origin=""10% 10%"" tts:extent=""80% 80%""
                tts:displayAlign=""before""/>
            <region xml:id=""Center"" tts:origin=""10% 10%"" tts:extent=""80% 80%""
                tts:displayAlign=""center""/>
            <region xml:id=""Bottom"" tts:origin=""10% 10%"" tts:extent=""80% 80%""
                tts:displayAlign=""after""/>
        </layout>
    </head>
    <body style=""defaultStyle"">
        <div>
        </div>
    </body>
</tt>
";

    /// <summary>
    /// The letter is 'A' plus the count, formatted with the invariant culture, so 0 gives "Program
    /// A" and 2 gives "Program C".
    /// </summary>
    public static string ProgramName(int programCount = 0) => $"Program {((char)('A' + programCount)).ToString(CultureInfo.InvariantCulture)}";

    public const string FileName = "New subtitle file";
    public const string ProjectName = "New Caption Project";
}
