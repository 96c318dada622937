/*
 * Maps a TTML document onto a record that can be stored. FromTtml keeps the root, body and first
 * div as shells that hold only attributes, keeps the head's metadata, styling and layout whole,
 * and turns every p under body into a Paragraph with a float Seq ordering key. On re-import,
 * SyncParagraphs aligns the stored paragraphs with the new ones by edit distance (Align, AlignAll,
 * Edits). Unchanged paragraphs keep their objects and keys, edited ones are updated in place, and
 * inserted ones get keys between their neighbours, with keys spread out again when they crowd.
 * ToTtml rebuilds the document from the shells plus the paragraphs sorted by Seq, parsing the
 * stored paragraph strings through ParseParagraphs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Obratia.Stanza.Persistence;

public class TtmlDocument
{
    /// <summary>
    /// Target of the processing instruction written before each fragment in ParseFragmentsTogether;
    /// the parse looks for it to find where each fragment starts.
    /// </summary>
    private const string FragmentSeparator = "stanza-fragment";

    public static readonly XNamespace TtmlNamespace = XNamespace.Get("http://www.w3.org/ns/ttml");
    public static readonly XNamespace TtsNamespace = XNamespace.Get("http://www.w3.org/ns/ttml#styling");

    /// <summary>
    /// Gap between neighbouring keys for new paragraphs: a first import numbers them 0, 1024, 2048
    /// and so on, and trailing inserts step up by this amount.
    /// </summary>
    public static readonly float Increment = 1024f;
    /// <summary>
    /// Smallest distance, 1/1024, allowed between a midpoint key and either neighbour before
    /// SyncParagraphs spreads the keys out again.
    /// </summary>
    public static readonly float MinIncrement = 1f / Increment;

    // I need to add all the known namespaces, or the element parser will barf on an item with an unknown namespace.
    private static readonly (string prefix, string uri)[] FragmentNamespaces =
        {
            ("", TtmlNamespace.NamespaceName),
            ("tt", TtmlNamespace.NamespaceName),
            ("tts", TtsNamespace.NamespaceName),
            ("ttp", "http://www.w3.org/ns/ttml#parameter"),
            ("ttm", "http://www.w3.org/ns/ttml#metadata"),
            ("tele", "http://ns.vendor.example"),
            ("ebutts", "urn:ebu:tt:style") // EBU TT Style namespace
        };

    [Key]
    public Guid ProgramId { get; set; }

    /// <summary>
    /// Serialized XML strings: Tt, Body and Div hold only a start element with its attributes,
    /// while Metadata, Styling and Layout hold whole head children.
    /// </summary>
    public string? Tt { get; set; }
    public string? Metadata { get; set; }
    public string? Layout { get; set; }
    public string? Styling { get; set; }
    public string? Body { get; set; }
    public string? Div { get; set; }

    /// <summary>
    /// Stored without order; document order comes only from each Paragraph's Seq, so every reader
    /// sorts by it.
    /// </summary>
    [Required]
    public OrderedReferenceSet<Paragraph> Paragraphs { get; set; } = new();

    public TtmlDocument()
    {
    }

    public TtmlDocument(string ttml)
    {
        FromTtml(ttml);
    }

    /// <summary>
    /// When a head part is absent, the earlier Metadata, Styling or Layout value stays in place,
    /// whereas Tt, Body and Div are always overwritten, with a bare element when the source has
    /// none. Errors from XDocument.Parse propagate.
    /// </summary>
    public void FromTtml(string ttml)
    {
        XDocument src = XDocument.Parse(ttml, LoadOptions.PreserveWhitespace);

        // Only attributes are copied into the shell; children are dropped here and rebuilt in
        // ToTtml from the head fields and Paragraphs.
        IEnumerable<XAttribute>? ttAttrs = src.Element(TtmlNamespace + "tt")?.Attributes();
        var tt = new XElement(TtmlNamespace + "tt");
        tt.Add(ttAttrs ?? Enumerable.Empty<XAttribute>());
        Tt = tt.ToXString();

        XElement? md = src.Root?.Element(TtmlNamespace + "head")?.Element(TtmlNamespace + "metadata");
        if (md != null)
            Metadata = md.ToXString();
        XElement? sl = src.Root?.Element(TtmlNamespace + "head")?.Element(TtmlNamespace + "styling");
        if (sl != null)
            Styling = sl.ToXString();
        XElement? la = src.Root?.Element(TtmlNamespace + "head")?.Element(TtmlNamespace + "layout");
        if (la != null)
            Layout = la.ToXString();

        IEnumerable<XAttribute>? bodyAttrs = src.Root?.Element(TtmlNamespace + "body")?.Attributes();
        var body = new XElement(TtmlNamespace + "body");
        body.Add(bodyAttrs ?? Enumerable.Empty<XAttribute>());
        Body = body.ToXString();

        // Only the first div directly under body gives its attributes; other or nested divs are
        // lost, though their paragraphs are still collected below.
        IEnumerable<XAttribute>? divAttrs = src.Root?.Element(TtmlNamespace + "body")?.Element(TtmlNamespace + "div")?.Attributes();
        var div = new XElement(TtmlNamespace + "div");
        div.Add(divAttrs ?? Enumerable.Empty<XAttribute>());
        Div = div.ToXString();

        // locate all of the paragraph elements, flattened
        // this is mostly intended to pull out any paragraphs that are wrapped within additional divs and so on
        IEnumerable<XElement> paragraphs = src.Root?.Element(TtmlNamespace + "body")?.Descendants(TtmlNamespace + "p") ?? Enumerable.Empty<XElement>();

        SyncParagraphs(paragraphs);
    }

    /// <summary>
    /// The input is enumerated several times (Count, ToArray, GetEnumerator), so it must yield the
    /// same sequence each time. Existing Paragraph objects are kept for matches and substitutions,
    /// and the collection changes only at the end, through one RemoveAll and one AddRange.
    /// </summary>
    public void SyncParagraphs(IEnumerable<XElement> paragraphs)
    {
        if (Paragraphs.Count == 0)
        {
            // easy case, no paragraphs exist in the system yet
            Paragraphs.AddRange(paragraphs.Select((p, i) => new Paragraph(i * Increment, p)));

            return;
        }

        if (paragraphs.Count() == 0)
        {
            // easy case - no paragraphs it the new drop! nuke em all.
            Paragraphs.Clear();

            return;
        }

        // with the inclusion of the paragraph audio, convo ids, etc, simply updating in place results in a bunch of tiny re-syncs as the strings / source / audio gets updated after an edit
        // so, what this is doing now, is calculating the edit distance between the new drop and the "current" state of the system
        // Based on that, we make the existing paragraphs disappear, add, whatever appropriate, so kinda like the simple case again, but with a bit more precision
        var ordered = Paragraphs.OrderBy(p => p.Seq);
        // Edits pop off in document order, and each one consumes an existing paragraph (oe), a new
        // element (pe), or both.
        Stack<EditType> edits = Align(ordered.ToArray(), paragraphs.ToArray());

        var oe = ordered.GetEnumerator();
        oe.MoveNext();
        var pe = paragraphs.GetEnumerator();
        pe.MoveNext();

        // seq holds the key of the last paragraph placed. Starting one Increment below the first
        // key lets an insert before it land halfway: a first key of 0 gives seq -1024 and an
        // insert at -512.
        float seq = (oe.Current?.Seq ?? 0) - Increment;
        var inserts = new List<Paragraph>();
        var deletes = new HashSet<Paragraph>(ReferenceEqualityComparer.Instance);

        while (edits.Count > 0)
        {
            switch (edits.Pop())
            {
                case EditType.Match:
                    seq = oe.Current!.Seq;
                    // Once the last existing paragraph is used up, the remaining edits are
                    // dropped; new elements still waiting are appended by the loop after the
                    // switch.
                    if (!oe.MoveNext())
                    {
                        edits.Clear();
                        break;
                    }
                    pe.MoveNext();
                    break;

                case EditType.Substitution:
                    // Overwrites the existing paragraph from the new element but keeps its object
                    // and its Seq.
                    oe.Current!.SetValues(pe.Current);
                    seq = oe.Current.Seq;
                    if (!oe.MoveNext())
                    {
                        edits.Clear();
                        break;
                    }
                    pe.MoveNext();
                    break;

                case EditType.Insertion:
                    // need to ensure that i'm not exceeding the float precision!
                    var s = (oe.Current!.Seq + seq) / 2;
                    // Example: neighbours 1024 and 2048 give 1536. Once repeated inserts narrow
                    // the gap so far that the midpoint falls within 1/1024 of a neighbour, the
                    // keys around oe.Current are spread out first.
                    if (Math.Abs(s - oe.Current!.Seq) < MinIncrement ||
                        Math.Abs(s - seq) < MinIncrement)
                    {
                        // recompute / re-sequence!
                        // we're going to need the ORDERED list again for this...
                        List<Paragraph> orep = ordered.Concat(inserts).OrderBy(p => p.Seq).ToList();
                        int idx = orep.IndexOf(oe.Current);
                        Resequence(orep, idx);
                        // Resequence may have moved the left neighbour's key, so seq is read from
                        // it again before the midpoint is recomputed.
                        if (idx > 0) seq = orep[idx - 1].Seq;
                        s = (oe.Current!.Seq + seq) / 2;
                    }
                    // The new paragraph goes before oe.Current and becomes the left neighbour for
                    // the next insert; oe does not advance.
                    inserts.Add(new Paragraph(s, pe.Current!));
                    seq = s;
                    pe.MoveNext();
                    break;

                case EditType.Deletion:
                    // Deleted paragraphs are collected by reference, so distinct paragraphs that
                    // compare equal are not mixed up.
                    deletes.Add(oe.Current);
                    seq = oe.Current!.Seq;
                    if (!oe.MoveNext())
                    {
                        edits.Clear();
                        break;
                    }
                    break;
            }
        }

        // After a Match or Substitution on the last existing paragraph, pe still sits on the
        // element it consumed, so MoveNext steps to the first unconsumed one. Each of these gets a
        // key one Increment past the last, for example 3072 and then 4096 after 2048.
        while (pe.MoveNext())
        {
            seq += Increment;
            inserts.Add(new Paragraph(seq, pe.Current!));
        }

        Paragraphs.RemoveAll(deletes.Contains);
        Paragraphs.AddRange(inserts);
    }

    /// <summary>
    /// A null or unparsable Tt falls back to an empty tt element, but invalid Metadata, Styling,
    /// Layout, Body or Div strings throw from XElement.Parse. A head is always written, even when
    /// empty, holding metadata, then styling, then layout.
    /// </summary>
    public string ToTtml()
    {
        var doc = new XDocument();

        XElement? tt;
        try
        {
            tt = XElement.Parse(Tt!, LoadOptions.PreserveWhitespace);
        }
        catch (Exception)
        {
            tt = new XElement(TtmlNamespace + "tt");
        }

        doc.Add(tt);

        var head = new XElement(TtmlNamespace + "head");
        tt.Add(head);

        if (!string.IsNullOrEmpty(Metadata))
        {
            XElement mmd = XElement.Parse(Metadata, LoadOptions.PreserveWhitespace);
            head.Add(mmd);
        }

        if (!string.IsNullOrEmpty(Styling))
        {
            XElement mst = XElement.Parse(Styling, LoadOptions.PreserveWhitespace);
            head.Add(mst);
        }

        if (!string.IsNullOrEmpty(Layout))
        {
            XElement mla = XElement.Parse(Layout, LoadOptions.PreserveWhitespace);
            head.Add(mla);
        }

        XElement body;
        if (!string.IsNullOrEmpty(Body))
        {
            body = XElement.Parse(Body, LoadOptions.PreserveWhitespace);
            tt.Add(body);
        }
        else
        {
            body = new XElement(TtmlNamespace + "body");
            tt.Add(body);
        }

        XElement div;
        if (!string.IsNullOrEmpty(Div))
        {
            div = XElement.Parse(Div, LoadOptions.PreserveWhitespace);
            body.Add(div);
        }
        else
        {
            div = new XElement(TtmlNamespace + "div");
            body.Add(div);
        }

        // All paragraphs go flat into the single div in Seq order; any whose strings fail to parse
        // are skipped by ParseParagraphs.
        div.Add(ParseParagraphs(Paragraphs.OrderBy(p => p.Seq).Select(p => p.Element!).ToList()));

        // No indentation is added, and namespace declarations already in scope from an ancestor
        // are not repeated on descendants.
        return doc.ToString(SaveOptions.DisableFormatting | SaveOptions.OmitDuplicateNamespaces);
    }

    /// <summary>
    /// Tries the combined parse first and, on an exception or a null result, parses each string
    /// alone. In that fallback a string that throws, a null one included, is dropped, so the result
    /// can be shorter than the input and its indexes no longer match the input's.
    /// </summary>
    internal static List<XElement> ParseParagraphs(IReadOnlyList<string?> xmls)
    {
        try
        {
            List<XElement>? together = ParseFragmentsTogether(xmls);
            if (together != null)
                return together;
        }
        catch (Exception)
        {
            // ignore
        }

        // fall back to parsing individually.
        var paragraphs = new List<XElement>(xmls.Count);
        foreach (string? xml in xmls)
            try
            {
                paragraphs.Add(ParseFragment(xml!));
            }
            catch (Exception)
            {
                // ignore this one
            }

        return paragraphs;
    }

    /// <summary>
    /// Parses the specified XML strings together in one go, which allows for knowing their true associations with element fragments with different chain of parent elements with different namespaces, attributes etc.
    /// Will return null if it encounters any invalid well-formedness issue or otherwise invalid XML.
    /// If you specify a null XML element, this will also just return null.
    /// </summary>
    internal static List<XElement>? ParseFragmentsTogether(IReadOnlyList<string?> xmls)
    {
        if (xmls.Any(xml => xml == null))
            // can't handle a null XML element in this scenario
            return null;

        // Declares every prefix in FragmentNamespaces on the wrapper, with the empty prefix as the
        // default xmlns, so fragments that use those prefixes without declaring them still
        // resolve.
        string metadata = string.Concat(FragmentNamespaces.Select(n =>
        {
            string ns = n.prefix == string.Empty ? "" : ":" + n.prefix;
            return $" xmlns{ns}=\"{n.uri}\"";
        }));

        // The input becomes a fragments wrapper holding a marker before each fragment, streamed
        // through ConcatenatingReader instead of being joined into one string.
        var separator = $"<?{FragmentSeparator}?>";
        using XmlReader reader = XmlReader.Create(
            new ConcatenatingReader(
                xmls.SelectMany(xml => new[] { separator, xml! })
                    .Prepend("<fragments" + metadata + " xml:space=\"preserve\">")
                    .Append("</fragments>")
            ),
            new XmlReaderSettings
            {
                IgnoreWhitespace = false
            });

        var elements = XElement.Load(reader, LoadOptions.PreserveWhitespace);
        var paragraphs = new List<XElement>(xmls.Count);
        XNode? node = elements.FirstNode; // "fragments" element, added by us, not included directly
        // Expects exactly marker, element, marker, element and so on. Whitespace or text around a
        // fragment, a fragment with two elements, an empty fragment or a comment breaks the
        // pattern and yields null.
        for (var i = 0; i < xmls.Count; ++i)
        {
            // separator element, added by us, not included directly
            if (node is not XProcessingInstruction pi || pi.Target != FragmentSeparator)
                return null;

            if (node.NextNode is not XElement element)
                // paragraph element, what we are trying to find
                return null;

            paragraphs.Add(element);
            node = element.NextNode;
        }

        // Anything left after the last fragment, such as trailing text from it, also rejects the
        // whole batch.
        if (node != null)
            return null;

        // Detaches the parsed elements so they have no parent when they are added to the output
        // div.
        elements.RemoveNodes();
        return paragraphs;
    }

    /// <summary>
    /// Parses one fragment with the FragmentNamespaces prefixes predeclared through the parser
    /// context, so undeclared prefixes from that list resolve, and with xml:space set to preserve.
    /// </summary>
    internal static XElement ParseFragment(string xml)
    {
        var names = new NameTable();
        var nsManager = new XmlNamespaceManager(names);
        foreach ((string prefix, string uri) in FragmentNamespaces) nsManager.AddNamespace(prefix, uri);

        var context = new XmlParserContext(names, nsManager, null, XmlSpace.Preserve);
        var settings = new XmlReaderSettings
        {
            ConformanceLevel = ConformanceLevel.Fragment,
            IgnoreWhitespace = false
        };

        using XmlReader reader = XmlReader.Create(new StringReader(xml), settings, context);

        return XElement.Load(reader, LoadOptions.PreserveWhitespace);
    }

    private void FixAttributeNamespace(XElement element)
    {
        // get rid of tts namespaced attribute(s)
        element.Attributes().Where(a => a.Value == TtsNamespace).Remove();

        // and add one in like our own
        element.Add(new XAttribute(XNamespace.Xmlns + "tts", TtsNamespace.NamespaceName));
    }

    /// <summary>
    /// ordered must already be sorted by Seq. The method widens a window [lo, hi] around
    /// ordered[index], one step on each side, until the keys at its ends differ by at least hi - lo
    /// or it covers the whole list, then spaces the inner keys evenly. Example: keys 0, 1024,
    /// 1024.0005, 1024.001, 2048 with index 3 widen from [2,3] to [1,4], where the gap 1024 is at
    /// least 3, so indexes 2 and 3 become about 1365.3 and 1706.7.
    /// </summary>
    public void Resequence(List<Paragraph> ordered, int index)
    {
        int count = ordered.Count;

        int lo = index - 1;
        if (lo < 0) lo = 0;
        int hi = index;
        if (hi > count - 1) hi = count - 1;

        while ((lo > 0 || hi < count - 1) &&
               (Math.Abs(ordered[hi].Seq - ordered[lo].Seq) < (hi - lo) * 1))
        {
            if (lo > 0) lo--;
            if (hi < count - 1) hi++;
        }

        if (lo < 0) lo = 0;
        if (hi > count - 1) hi = count - 1;

        // A window of two or fewer keys has no inner keys to move.
        if (hi - lo <= 1)
            return;

        var p1 = ordered[lo];
        var p2 = ordered[hi];

        // When the window spans the whole list, the end keys are reset as well, so every key ends
        // up exactly Increment apart.
        if (lo == 0 && hi == count - 1)
        {
            p1.Seq = 0f;
            p2.Seq = (count - 1) * Increment;
        }

        var inc = (p2.Seq - p1.Seq) / (hi - lo);
        var seq = p1.Seq + inc;
        for (var i = lo + 1; i < hi; ++i)
        {
            ordered[i].Seq = seq;
            seq += inc;
        }
    }

    /// <summary>
    /// All values fit in two bits, which the packed Edits table relies on.
    /// </summary>
    private enum EditType : byte
    {
        Match = 0, Substitution = 1, Deletion = 2, Insertion = 3
    }

    /// <summary>
    /// Strips the common prefix and suffix and runs the full table only on the middle. Operations
    /// are pushed so that popping returns them front to back: prefix matches on top, then the
    /// middle, then suffix matches at the bottom. The suffix scan stops at the prefix, so reference
    /// [A, A] against hyp [A] gives prefix 1, suffix 0 and a middle of one Deletion.
    /// </summary>
    private Stack<EditType> Align<T1, T2>(T1[] reference, T2[] hyp) where T1 : IEquatable<T2>
    {
        int prefix = 0;
        while (prefix < reference.Length && prefix < hyp.Length && reference[prefix].Equals(hyp[prefix]))
        {
            prefix++;
        }

        int suffix = 0;
        while (suffix < reference.Length - prefix && suffix < hyp.Length - prefix && reference[reference.Length - 1 - suffix].Equals(hyp[hyp.Length - 1 - suffix]))
        {
            suffix++;
        }

        var edits = new Stack<EditType>();

        for (int i = 0; i < suffix; ++i)
        {
            edits.Push(EditType.Match);
        }

        AlignAll(reference[prefix..^suffix], hyp[prefix..^suffix], edits);

        for (int i = 0; i < prefix; ++i)
        {
            edits.Push(EditType.Match);
        }

        return edits;
    }

    /// <summary>
    /// Levenshtein distance with unit costs. d keeps only two rows, swapped through ci (previous)
    /// and pi (current), while o records the chosen operation for every cell so that the path can
    /// be traced back.
    /// </summary>
    private void AlignAll<T1, T2>(T1[] reference, T2[] hyp, Stack<TtmlDocument.EditType> edits) where T1 : IEquatable<T2>
    {
        int width = hyp.Length + 1;
        int height = reference.Length + 1;
        var d = new int[2, width];
        var o = new Edits(height, width);
        d[0, 0] = 0;
        o[0, 0] = EditType.Match;
        for (int i = 1; i <= hyp.Length; ++i)
        {
            d[0, i] = i; 
            o[0, i] = EditType.Insertion;
        }

        int pi = 1;
        int ci = 0;
        for (int i = 1; i <= reference.Length; ++i)
        {
            d[pi, 0] = i;
            o[i, 0] = EditType.Deletion;
            for (int j = 1; j <= hyp.Length; ++j)
            {
                int min;
                EditType op;
                // Ties go to Match or Substitution; Insertion, then Deletion, replaces the choice
                // only when strictly cheaper.
                if (reference[i - 1].Equals(hyp[j - 1]))
                {
                    min = d[ci, j - 1]; 
                    op = EditType.Match;
                }
                else
                {
                    min = d[ci, j - 1] + 1; 
                    op = EditType.Substitution;
                }

                var next = d[pi, j - 1] + 1;
                if (next < min)
                {
                    min = next; 
                    op = EditType.Insertion;
                }

                next = d[ci, j] + 1;
                if (next < min)
                {
                    min = next; 
                    op = EditType.Deletion;
                }

                d[pi, j] = min; 
                o[i, j] = op;
            }
            (ci, pi) = (pi, ci);
        }

        // Traces back from the bottom-right cell to (0, 0), which the Insertion first row and
        // Deletion first column always reach; because the walk runs backwards, the last op pushed
        // is the first to pop.
        int i2 = reference.Length;
        int j2 = hyp.Length;
        while (i2 > 0 || j2 > 0)
        {
            var op = o[i2, j2];
            edits.Push(op);
            switch (op)
            {
                case EditType.Match:
                    --j2; 
                    --i2;
                    break;

                case EditType.Substitution:
                    --j2; 
                    --i2;
                    break;

                case EditType.Insertion:
                    --j2;
                    break;

                case EditType.Deletion:
                    --i2;
                    break;
            }
        }
    }
        
    /// <summary>
    /// Presents a sequence of strings as one TextReader, pulling each part only when it is needed;
    /// null parts read as empty.
    /// </summary>
    private sealed class ConcatenatingReader : TextReader
    {
        private readonly IEnumerator<string?> _parts;
        private int _position;

        private string _current = string.Empty;

        public ConcatenatingReader(IEnumerable<string?> parts)
        {
            _parts = parts.GetEnumerator();
        }

        /// <summary>
        /// Skips used-up and empty parts, returning false only when no parts remain.
        /// </summary>
        private bool Next()
        {
            while (_position == _current.Length)
            {
                if (!_parts.MoveNext())
                {
                    return false;
                }

                _current = _parts.Current ?? string.Empty;
                _position = 0;
            }

            return true;
        }

        public override int Peek()
        {
            if (!Next())
            {
                return -1;
            }

            return _current[_position];
        }

        public override int Read()
        {
            if (!Next())
            {
                return -1;
            }

            return _current[_position++];
        }

        public override int Read(char[] buffer, int index, int count)
        {
            return Read(buffer.AsSpan(index, count));
        }

        /// <summary>
        /// Copies at most the rest of the current part, so a read can return fewer characters than
        /// the buffer holds; 0 means the end of input or an empty buffer.
        /// </summary>
        public override int Read(Span<char> buffer)
        {
            if (buffer.Length == 0 || !Next())
            {
                return 0;
            }

            int length = Math.Min(buffer.Length, _current.Length - _position);
            _current.AsSpan(_position, length).CopyTo(buffer);
            _position += length;
            return length;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _parts.Dispose();
            }

            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Writes each paragraph's key and element string to the console in Seq order, separated by a
    /// tab.
    /// </summary>
    public void DebugParagraphs()
    {
        var ordered = Paragraphs.OrderBy(p => p.Seq);

        foreach (var p in ordered)
        {
            Console.WriteLine($"{p.Seq}\t{p.Element}");
        }
    }
        
    /// <summary>
    /// Packs one two-bit EditType per cell, four cells to a byte; (y*x+3)&gt;&gt;2 rounds the byte
    /// count up.
    /// </summary>
    private class Edits
    {
        private byte[] storage;
        private int width;
        public Edits(int y, int x)
        {
            width = x;
            storage = new byte[(y*x+3) >> 2];
        }
        public EditType this[int y, int x]
        {
            get
            {
                // Example: with width 10, cell (0, 5) is cell index 5, so byte 1 and shift 2.
                int i0 = y*width+x;
                int i1 = i0 >> 2; 
                int i2 = (i0&3) << 1;
                return (EditType)((storage[i1]>>i2) & 3);
            }
            set
            {
                int i0 = y*width+x;
                int i1 = i0 >> 2; 
                int i2 = (i0&3) << 1;
                // The mask clears the cell's two bits before the new value is ORed in.
                int i3 = ~(3 << i2);
                storage[i1] = (byte)((storage[i1] & i3) | (((byte)value) << i2));
            }
        }
    }
}
