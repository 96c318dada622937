using System.Xml.Linq;

namespace Obratia.Stanza.Ttml;

/// <summary>
/// The XML namespaces of a TTML document, with the prefixes the documents here declare them under.
/// </summary>
public static class TtmlNamespaces
{
    public static readonly XNamespace Ttml = "http://www.w3.org/ns/ttml";

    /// <summary>tts: styling attributes.</summary>
    public static readonly XNamespace Tts = "http://www.w3.org/ns/ttml#styling";

    /// <summary>ttp: timing and frame-rate parameters on tt.</summary>
    public static readonly XNamespace Ttp = "http://www.w3.org/ns/ttml#parameter";

    /// <summary>ttm: metadata, agents (speakers).</summary>
    public static readonly XNamespace Ttm = "http://www.w3.org/ns/ttml#metadata";

    public static readonly XNamespace Xml = XNamespace.Xml;

    /// <summary>The product's own attributes, declared under the "tele" prefix.</summary>
    public static readonly XNamespace Obratia = "http://www.obratia.net";

    public static readonly XNamespace Ebutts = "urn:ebu:tt:style";

    /// <summary>Prefixes a paragraph fragment may use without declaring them.</summary>
    internal static readonly (string Prefix, XNamespace Namespace)[] Known =
    {
        ("tts", Tts),
        ("ttp", Ttp),
        ("ttm", Ttm),
        ("tele", Obratia),
        ("ebutts", Ebutts),
    };
}
