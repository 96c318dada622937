using System.Xml;
using System.Xml.Linq;

namespace Obratia.Stanza.Ttml;

public static class TtmlHelper
{
    /// <summary>
    /// Parses a single paragraph (or other element) sent on its own. The TTML namespace is the
    /// default one and the usual prefixes (tts, ttp, ttm, tele, ebutts) resolve even when the
    /// fragment does not declare them.
    /// </summary>
    public static XElement ParseFragment(string xml, LoadOptions options = LoadOptions.None)
    {
        var names = new NameTable();
        var namespaces = new XmlNamespaceManager(names);
        namespaces.AddNamespace(string.Empty, TtmlNamespaces.Ttml.NamespaceName);
        foreach (var (prefix, ns) in TtmlNamespaces.Known)
        {
            namespaces.AddNamespace(prefix, ns.NamespaceName);
        }

        // Spaces between spans are caption text, so whitespace is always read.
        var context = new XmlParserContext(names, namespaces, null, XmlSpace.Preserve);
        var settings = new XmlReaderSettings
        {
            ConformanceLevel = ConformanceLevel.Fragment,
            IgnoreWhitespace = false,
        };

        using XmlReader reader = XmlReader.Create(new StringReader(xml), settings, context);
        reader.MoveToContent();
        return XElement.Load(reader, options | LoadOptions.PreserveWhitespace);
    }

    /// <summary>The paragraph's visible text, one entry per displayed line, without surrounding spaces.</summary>
    public static string[] ExtractTextLines(XElement paragraph) =>
        TTMLFormatting.GetPlainTextLines(paragraph).Select(line => line.Trim()).ToArray();

    /// <summary>
    /// Seconds between the paragraph's begin and end (or its dur), null when it is not timed.
    /// </summary>
    public static double? GetDuration(XElement paragraph)
    {
        string? begin = paragraph.Attribute("begin")?.Value;
        string? end = paragraph.Attribute("end")?.Value;
        string? dur = paragraph.Attribute("dur")?.Value;

        if (begin != null && end != null)
        {
            return TimeHelper.ToDouble(end) - TimeHelper.ToDouble(begin);
        }

        return dur != null ? TimeHelper.ToDouble(dur) : null;
    }
}
