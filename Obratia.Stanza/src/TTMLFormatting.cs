using Mediator;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Obratia.Stanza.Persistence;
using Obratia.Stanza.Ttml;
using Obratia.Stanza.Validation.Rules;

namespace Obratia.Stanza
{
    /// <summary>
    /// Various functions for manipulating Paragraphs.
    /// </summary>
    public static class TTMLFormatting
    {
        public static readonly string WORD_SEPARATOR = " ";
        public static readonly string LINE_SEPARATOR = "\n";

        public static readonly XNamespace TTML_NAME_SPACE = "http://www.w3.org/ns/ttml";

        public static readonly int MAX_LINE_COUNT = 4;

        /// <summary>
        /// Get the plain (visible) text from an TTML xml string
        /// Replaces all whitespace characters with a single space and
        /// ensures that the result never starts or ends with a space.
        /// </summary>
        /// <param name="xml">strinig containing TTML xml</param>
        /// <returns>plain text string</returns>
        public static string GetPlainText(string xml)
        {
            XDocument ttml = XDocument.Parse(xml);
            return ExtractPlainText(ttml.Root);
        }

        /// <summary>
        /// Get the plain (visible) text from an TTML xml element
        /// Replaces all whitespace characters with a single space and
        /// ensures that the result never starts or ends with a space.
        /// </summary>
        /// <param name="xml">string containing TTML xml</param>
        /// <returns>plain text string</returns>
        public static string GetPlainText(XElement xml)
        {
            XElement element = XElement.Parse(xml.ToString());
            return ExtractPlainText(element);
        }


        /// <summary>
        /// Returns a string array containing the substrings in this string delimited by the line separator.
        /// </summary>
        /// <param name="xml">strinig containing TTML xml</param>
        /// <returns>array containing the plain text lines</returns>
        public static string[] GetPlainTextLines(this XElement xml)
        {
            string plainText = GetPlainText(xml);
            return plainText.Split(LINE_SEPARATOR, StringSplitOptions.None);
        }

        /// <summary>
        /// Returns the specified substring of an TTML paragraph element.
        /// </summary>
        /// <param name="ttmlParagraph">Original paragraph</param>
        /// <param name="start">Start index</param>
        /// <param name="length">Length of the substring</param>
        /// <returns>TTML paragraph element containing the substring</returns>
        public static XElement GetSubstring(XElement ttmlParagraph, int start, int length)
        {
            XElement substring = new XElement(ttmlParagraph);
            Substring(substring, start, length);
            return substring;
        }

        public static XElement AppendContents(XElement destination, XElement source)
        {
            XElement result = new XElement(destination);
            var text = GetPlainText(destination);
            // The separator is only added when the destination has text and does not already end
            // in a space or break, so the two texts never run together or gain a double space.
            if (text.Length > 0 && !text.EndsWith(WORD_SEPARATOR) && !text.EndsWith(LINE_SEPARATOR))
            {
                result.Add(new XText(WORD_SEPARATOR));
            }
            result.Add(source.Nodes());

            return result;
        }

        private static bool AttributeEquals(XAttribute a, XAttribute b)
        {
            if ((a != null) && (b == null))
            {
                return false;
            }

            if ((a == null) && (b != null))
            {
                return false;
            }

            if ((a == null) && (b == null))
            {
                return true;
            }

            if (a.Name != b.Name)
            {
                return false;
            }

            // Colours are compared by their parsed label and not as raw strings, so two different
            // spellings of the same colour count as equal when spans are merged.
            if (a.Name == TtmlNamespaces.Tts + "color" || a.Name == TtmlNamespaces.Tts + "backgroundColor")
            {
                string aLabel = TtmlWrapperHelper.ParseColor(a);
                string bLabel = TtmlWrapperHelper.ParseColor(b);

                if (aLabel != bLabel)
                {
                    return false;
                }
            }
            else if (a.Value != b.Value)
            {
                return false;
            }

            return true;
        }

        private static bool HasEqualAttributes(XElement a, XElement b)
        {

            foreach (XAttribute attr in a.Attributes())
            {
                if (!AttributeEquals(attr, b.Attribute(attr.Name)))
                {
                    return false;
                }
            }

            // Only presence is checked here. Values were already compared in the first loop, and
            // this catches attributes that only b has.
            foreach (XAttribute attr in b.Attributes())
            {
                var element = a.Attribute(attr.Name);
                if (element == null)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Normalize an TTML sub-tree.
        /// Removes unused whitespace
        /// Merge sibling text nodes
        /// Removes empty <span> elements
        /// Enforces that no <p> or <span> elements contain <br></br> elements (which are not allowed)
        /// </summary>
        /// <param name="node">TTML subtree to normalize</param>
        public static void Normalize(this XNode node, bool importing = false, bool retainEmptyElements = false)
        {
            if (node is XElement element)
            {
                // Section 6.1.3.2.2 The default namespace prefix of "tts" MUST be associated with the  
                // TTML style vocabulary namespace of the document instance using XMLNS scoping 
                // rules and thus occur as either an attribute information item of a tt element or as an attribute information item an element 
                // information item that has a tt element as an ancestor, either inclusively or 
                // exclusively. 

                // The intent is that any linked style vocabulary elements will always have 
                // the correct "tts" namespace prefix. This resolves situations where the origin document may use a different tts 
                // or not the correct TTML style. 
                foreach (XAttribute style in element.Attributes().ToList())
                {
                    // Any attribute whose value equals the tts namespace URI, whatever prefix it
                    // is declared under, is replaced by the standard xmlns:tts declaration.
                    var value = (XNamespace)style.Value;
                    if ((value == TtmlNamespaces.Tts) && (style.Name != (XNamespace.Xmlns + "tts")))
                    {
                        style.Remove();
                        element.Add(new XAttribute(XNamespace.Xmlns + "tts", TtmlNamespaces.Tts));
                    }
                }

                if (element.Name == TtmlNamespaces.Ttml + "span")
                {
                    // An empty span that still has a parent is removed and processing stops, so
                    // its siblings are never merged through it.
                    if (!retainEmptyElements && element.Parent != null && !element.Nodes().Any())
                    {
                        element.Remove();
                        return;
                    }

                    // Neighbouring spans with the same attributes are merged. Assigning Value
                    // flattens the element to plain text, so any child elements of the merged span
                    // are lost.
                    while (node.NextNode is XElement sibling && sibling.Name == TtmlNamespaces.Ttml + "span" && HasEqualAttributes(element, sibling))
                    {
                        element.Value += sibling.Value;
                        sibling.Remove();
                    }

                    if (element.Value == " ")
                    {
                        // A span holding only a space is redundant when a neighbour already
                        // supplies the space. Otherwise it is folded into an equal-styled
                        // neighbour or pushed into the following span.
                        if (element.PreviousNode is XElement previousSibling && previousSibling.Value.EndsWith(' ') ||
                            element.NextNode is XElement nextSibling && nextSibling.Value.StartsWith(' '))
                        {
                            element.Remove();
                        }
                        else if (element.PreviousNode is XElement prev && element.NextNode is XElement next &&
                            prev.Name == TtmlNamespaces.Ttml + "span" && next.Name == prev.Name && HasEqualAttributes(prev, next))
                        {
                            prev.Add(new XText(" "));
                            prev.Add(next.Nodes());
                            element.Remove();
                            next.Remove();
                            Normalize(prev);
                        }
                        else if (element.NextNode is XElement nextElement && nextElement.Name == TtmlNamespaces.Ttml + "span")
                        {
                            nextElement.AddFirst(new XText(" "));
                            element.Remove();
                            Normalize(nextElement);
                        }
                    }
                    else
                    {
                        if (element.Value.EndsWith(' ') && element.NextNode is XElement nextSibling && nextSibling.Value.StartsWith(' '))
                        {
                            // trim the end of this node when; 
                            //    this node ends with a white space and the next sibling node begins with a white space

                            TrimEnd(element);
                        }
                    }
                }
                else if (element.Name == TtmlNamespaces.Ttml + "br")
                {
                    // Can't have whitespace around line break elements!
                    TrimEnd(element.PreviousNode);
                }
                else if (element.Name == TtmlNamespaces.Ttml + "p")
                {
                    // Can't have whitespace around line break elements!
                    ExcludeLineBreakFromSpanElement(element);

                    // Remove any break at the front of the line
                    while (element.FirstNode is XElement first && first.Name == TtmlNamespaces.Ttml + "br")
                    {
                        element.FirstNode.Remove();
                    }

                    // Remove any break at the end of a line
                    while (element.LastNode is XElement last && last.Name == TtmlNamespaces.Ttml + "br")
                    {
                        element.LastNode.Remove();
                    }

                    // Trim leading whitespace from the start of lines
                    while (importing && element.FirstNode is XText text)
                    {
                        if (string.IsNullOrWhiteSpace(text.Value)) text.Remove();
                        else
                        {
                            text.Value = text.Value.TrimStart();
                            break;
                        }
                    }

                    // Trim trailing whitespace after linebreaks
                    while (element.LastNode is XText last2)
                    {
                        if (string.IsNullOrWhiteSpace(last2.Value)) last2.Remove();
                        else
                        {
                            last2.Value = last2.Value.TrimEnd();
                            break;
                        }
                    }

                    // Any whitespace before line breaks should be nuked too
                    foreach (XNode firstLevelNode in element.Nodes().ToList())
                    {
                        if (firstLevelNode is XElement br && br.Name == TtmlNamespaces.Ttml + "br")
                        {
                            while (br.PreviousNode is XText prev)
                            {
                                if (string.IsNullOrWhiteSpace(prev.Value)) prev.Remove();
                                else
                                {
                                    prev.Value = prev.Value.TrimEnd();
                                    break;
                                }
                            }

                            while (importing && br.NextNode is XText next)
                            {
                                if (string.IsNullOrWhiteSpace(next.Value)) next.Remove();
                                else
                                {
                                    next.Value = next.Value.TrimStart();
                                    break;
                                }
                            }
                        }
                    }


                    // We can correct errors in the TTML here by wrapping any stray text nodes inside spans
                    // (ttml is malformed) but this will shift the extracted text.
                    foreach (var child in element.Nodes().ToList())
                    {
                        // Text directly inside the paragraph is wrapped in a bare span, so after
                        // this point the paragraph's children are only spans and breaks.
                        if (child is XText)
                        {
                            var wrapper = new XElement(TtmlNamespaces.Ttml + "span");
                            wrapper.Add(child);
                            child.ReplaceWith(wrapper);
                        }
                    }
                }

                // Children are normalized from a snapshot because merging and removing siblings
                // changes the live collection.
                foreach (XNode node1 in element.Nodes().ToList())
                {
                    Normalize(node1, retainEmptyElements: retainEmptyElements);
                }
            }
            else if (node is XText text)
            {
                // Merge with adjacent text sibling nodes (if the paragraph has been linkified and then un-linkified there may be multiple text nodes separated by links)
                while (node.NextNode is XText sibling)
                {
                    text.Value += sibling.Value;
                    sibling.Remove();
                }

                // Turn any sequence of white space or non-breaking space chars into a single space
                text.Value = Regex.Replace(text.Value, @"[\s\u00a0]+", WORD_SEPARATOR);

                if (text.Value == " ")
                {
                    // A text node holding only a space is moved into a span where it can be, in
                    // the same way as a span holding only a space.
                    XElement? prev = text.PreviousNode as XElement;
                    XElement? next = text.NextNode as XElement;
                    if (prev != null && next != null && prev.Name == TtmlNamespaces.Ttml + "span" && next.Name == prev.Name && HasEqualAttributes(prev, next))
                    {
                        prev.Add(new XText(" "));
                        prev.Add(next.Nodes());
                        text.Remove();
                        next.Remove();
                        Normalize(prev);
                    }
                    else if (next != null && next.Name == TtmlNamespaces.Ttml + "span")
                    {
                        next.AddFirst(new XText(" "));
                        node.Remove();
                        Normalize(next);
                    }
                }
            }
        }


        /// <summary>
        /// Using Grossman's Word Wrap algorithm
        /// based on dynamic programming.
        /// </summary>
        /// <param name="solution"></param>
        /// <param name="size"></param>
        /// <param name="results"></param>
        /// <returns></returns>
        private static int GetWordWrapSolution(int[] solution, int size, List<WordWrapSolution> results)
        {
            int lineNumber;
            // solution[size] is the first entry of the line ending at size. A value of 1 means
            // this is the first line. Otherwise the solver recurses to the line ending just before
            // it, so results fills from the first line down to the last.
            if (solution[size] == 1)
                lineNumber = 1;
            else
                // Using recursion we can create an ordered list of line breaks
                // Top-most record in the list should be translated into "<br/>"
                // first, then the second one and so on
                lineNumber = GetWordWrapSolution(solution, solution[size] - 1, results) + 1;

            results.Add(new WordWrapSolution(lineNumber, solution[size], size));

            return lineNumber;
        }

        /// <summary>
        /// Replaces all <br></br> xml elements with a single space character
        /// The TTML specification does not allow a <span></span> element to
        /// contain a <br></br> element so we must remove it for text manipulation. 
        /// </summary>
        /// <param name="paragraph"></param>
        public static void ReplaceBreaksWithSpace(XElement paragraph)
        {
            XElement @break = paragraph.Descendants(TTML_NAME_SPACE + "br").FirstOrDefault();
            while (@break != null)
            {
                @break.ReplaceWith(new XText(WORD_SEPARATOR));
                @break = paragraph.Descendants(TTML_NAME_SPACE + "br").FirstOrDefault();
            }
            // Every element with no content is removed, not just breaks, including empty spans
            // left behind when the breaks were replaced.
            paragraph.Descendants().Where(a => a.IsEmpty).Remove();
            Normalize(paragraph);
        }

        /// <summary>
        /// Split lines longer than maxLineLength by adding TTML_NAME_SPACE br elements
        /// Attempts to split lines by calculating minimal raggedness
        /// </summary>
        /// <param name="paragraph">TTML paragraph</param>
        /// <param name="maxLineLength">maximum characters permitted on a line</param>
        /// <returns>TTML paragraph containing br elements where necessary</returns>
        public static XElement WordWrap(XElement paragraph, int maxLineLength, string? language = null)
            => WordWrap(paragraph, maxLineLength, CaptionSegmentation.CaptionSegmentationFeature.Enabled, language);

        /// <summary>
        /// Classic word-wrap algorithm, the original path is still accessible via param
        /// so any regression case can fall back on it. useSegmenter=false picks the
        /// original byte-by-byte path, otherwise the segmenter-first path is taken
        /// when the language has a dictionary.
        /// </summary>
        public static XElement WordWrap(XElement paragraph, int maxLineLength, bool useSegmenter, string? language = null)
        {
            if (maxLineLength <= 0)
            {
                return paragraph;
            }

            XElement formattedParagraph = new XElement(paragraph);
            Normalize(formattedParagraph);
            int currentLongestLine = GetLongestLineLength(formattedParagraph);

            // Make sure xml element is large enough to require wrapping
            if (currentLongestLine <= maxLineLength)
            {
                return paragraph;
            }

            // Existing breaks become spaces, so the wrap is computed over the whole paragraph as
            // one run of words. Any manual line breaks are therefore discarded.
            ReplaceBreaksWithSpace(formattedParagraph);
            string text = GetPlainText(formattedParagraph);

            // Fast path through the DP segmenter when the language has a dictionary
            // entry.
            if (useSegmenter && CaptionSegmentation.LanguageSupport.IsSupported(language))
            {
                var fast = WordWrapWithSegmenter(formattedParagraph, text, maxLineLength, language);
                if (fast != null)
                {
                    return fast;
                }
                // fall through to classic on segmenter failure
            }

            // The capturing group makes Regex.Split keep the separators, so every run of spaces
            // appears in words as a single " " entry between the real words. Offsets summed from
            // these entries therefore count one character per separator, matching the single-space
            // plain text.
            string[] words = Regex.Split(text, "( )+");
            int numWords = words.Length;

            // No breaks to put in
            if (numWords <= 1)
            {
                return paragraph;
            }

            // Grossman word-wrap DP over words 1..numWords; index 0 is unused except as the empty
            // prefix in minimumRaggedness[0]. With N words this allocates two (N+1)x(N+1) int
            // tables, so memory grows quadratically with the word count.
            int[,] maxLengthFromIndex = new int[numWords + 1, numWords + 1];
            int[,] lineRaggedness = new int[numWords + 1, numWords + 1];
            int[] minimumRaggedness = new int[numWords + 1];
            int[] lineBreaks = new int[numWords + 1];

            for (int i = 1; i <= numWords; i++)
            {
                // maxLengthFromIndex[i, j] is the slack left when entries i..j share one line:
                // maxLineLength minus their total length. Example: with limit 10 and entries "ab",
                // " ", "cde", [1,3] is 10-2-1-3 = 4, and a negative value means the entries don't
                // fit.
                maxLengthFromIndex[i, i] = maxLineLength - words[i - 1].Length;
                for (int j = i + 1; j <= numWords; j++)
                {
                    maxLengthFromIndex[i, j] = maxLengthFromIndex[i, j - 1] - words[j - 1].Length;
                }
            }

            for (int i = 1; i <= numWords; i++)
            {
                for (int j = i; j <= numWords; j++)
                {
                    if (maxLengthFromIndex[i, j] < 0)
                    {
                        // Int32.MaxValue marks an infeasible line, and the DP below checks for it
                        // explicitly so that adding it to a cost never overflows.
                        lineRaggedness[i, j] = Int32.MaxValue;
                    }
                    else
                    {
                        // The squared slack is the raggedness cost, so one line with 4 spare
                        // characters (cost 16) costs more than two lines with 2 each (cost 8).
                        // This pushes the result toward even line lengths.
                        lineRaggedness[i, j] = maxLengthFromIndex[i, j] * maxLengthFromIndex[i, j];
                    }
                }
            }


            minimumRaggedness[0] = 0;
            for (int i = 1; i <= numWords; i++)
            {
                minimumRaggedness[i] = Int32.MaxValue;
                for (int j = 1; j <= i; j++)
                {
                    // minimumRaggedness[i] is the lowest total cost for placing entries 1..i, and
                    // lineBreaks[i] is the first entry of the last line in that best layout. If a
                    // single entry is longer than the limit, no j is feasible, so lineBreaks[i]
                    // stays 0.
                    if ((minimumRaggedness[j - 1] != Int32.MaxValue) &&
                        (lineRaggedness[j, i] != Int32.MaxValue) &&
                        (minimumRaggedness[j - 1] + lineRaggedness[j, i] < minimumRaggedness[i]))
                    {
                        minimumRaggedness[i] = minimumRaggedness[j - 1] + lineRaggedness[j, i];
                        lineBreaks[i] = j;
                    }
                }
            }

            List<WordWrapSolution> results = new List<WordWrapSolution>();

            // A word longer than maxLineLength leaves a zero in lineBreaks. The recursion then
            // reads solution[-1], and the resulting IndexOutOfRangeException is how an impossible
            // wrap is detected; in that case the unwrapped paragraph is returned.
            try
            {
                GetWordWrapSolution(lineBreaks, numWords, results);
            }
            catch (IndexOutOfRangeException)
            {
                return paragraph;
            }

            int offset = 0;
            foreach (WordWrapSolution wrapLine in results)
            {
                // The last line needs no break after it, so the loop stops once it reaches the
                // entry that closes the text.
                if (wrapLine.Last == words.Length)
                {
                    break;
                }

                for (int i = wrapLine.First; i <= wrapLine.Last; ++i)
                {
                    // offset accumulates the plain-text length up to the end of this line's last
                    // entry. Because the line ends on a separator entry or a word, the break lands
                    // just after that position.
                    offset += words[i - 1].Length;
                }
                int offsetCorrection = Insert(formattedParagraph, offset, new XElement(TTML_NAME_SPACE + "br", string.Empty));
                // Insert reports how many whitespace characters it trimmed around the break. The
                // <br/> itself contributes no text, so offset advances by 1 minus the number
                // removed, keeping later offsets lined up with the text that remains.
                offset += (1 - offsetCorrection);
            }

            Normalize(formattedParagraph);
            RemoveSpacesAtStartOfLines(formattedParagraph);

            return formattedParagraph;
        }

        // Returns null if the segmenter yields no lines so the caller can fall
        // through to the classic Grossman DP. Preserves the normalised paragraph
        // shape: single-space separator between words from the same line, <br/>
        // between lines, no leading whitespace after a break.
        private static XElement? WordWrapWithSegmenter(
            XElement paragraphToWrap, string text, int maxLineLength, string? language)
        {
            // Build atoms along word boundaries, remembering each atom's start offset
            // so we can walk the text and insert a <br/> at the right cursor.
            var offsets = new List<int>();
            var atoms = new List<CaptionSegmentation.Atom>();
            int i = 0;
            while (i < text.Length)
            {
                // Any whitespace run is skipped, so offsets hold the start index of each word in
                // text. These indices line up with the paragraph only because text was just
                // extracted from that same normalized paragraph.
                if (char.IsWhiteSpace(text[i])) { i++; continue; }
                int start = i;
                while (i < text.Length && !char.IsWhiteSpace(text[i])) i++;
                offsets.Add(start);
                atoms.Add(new CaptionSegmentation.Atom(text.Substring(start, i - start)));
            }

            // A single word cannot be broken. Returning null sends the caller on to the classic
            // path, which also leaves a single word unwrapped.
            if (atoms.Count <= 1) return null;

            var constraints = new CaptionSegmentation.SegmentationConstraints
            {
                MaxLineLength = maxLineLength,
                MaxLineCount = GreedyLineCount(atoms, maxLineLength),
                MaxAtomsPerBlock = atoms.Count,
            };

            var block = CaptionSegmentation.DpCaptionSegmenter.For(language)
                .SegmentSingleBlock(atoms, constraints, CaptionSegmentation.CostWeights.Default);
            if (block == null || block.Lines.Count == 0) return null;

            // Insert one <br/> per segmenter break, at cursor = atomEnd + offsetDelta
            // so whitespace stays where the user put it. offsetDelta accumulates
            // 1/-1/0 based on Insert's trim result, keeping the dictionary path
            // consistent with the original algorithm.
            int delta = 0;
            int atomIndex = 0;
            for (int lineIdx = 0; lineIdx < block.Lines.Count - 1; lineIdx++)
            {
                atomIndex += block.Lines[lineIdx].Atoms.Count;
                // atomEnd is the character index just past the last word on this line. Adding
                // delta corrects for whitespace that earlier Insert calls removed.
                int atomEnd = offsets[atomIndex - 1] + atoms[atomIndex - 1].Text.Length;
                int shift = Insert(paragraphToWrap, atomEnd + delta, new XElement(TTML_NAME_SPACE + "br", string.Empty));
                delta += (1 - shift);
            }

            Normalize(paragraphToWrap);
            RemoveSpacesAtStartOfLines(paragraphToWrap);
            return paragraphToWrap;
        }

        // Upper bound on MaxLineCount for the segmenter: how many lines the original
        // text naturally needs when joined greedily at maxLineLength. Keeps the
        // segmenter's DP feasible.
        private static int GreedyLineCount(IReadOnlyList<CaptionSegmentation.Atom> atoms, int maxLineLength)
        {
            // atoms[0] is read without a check, so this needs at least one atom; the only caller
            // guarantees two or more. A word wider than maxLineLength still gets a line of its
            // own, so the count is never less than 1.
            int currentWidth = atoms[0].Width;
            int lines = 1;
            for (int i = 1; i < atoms.Count; i++)
            {
                int candidate = currentWidth + atoms[i].WidthWithSeparator;
                if (candidate > maxLineLength)
                {
                    lines++;
                    currentWidth = atoms[i].Width;
                }
                else
                {
                    currentWidth = candidate;
                }
            }
            return lines;
        }

        /// <summary>
        /// Returns the length of the longest line in the TTML paragreaph element.
        /// </summary>
        /// <param name="paragraph">TTML paragraph</param>
        /// <returns>Length of the longest line in the paragreaph</returns>
        private static int GetLongestLineLength(XElement paragraph)
        {
            string[] lines = GetPlainTextLines(paragraph);
            // Horizontal whitespace runs are folded to one space but newlines are left alone, so
            // the measured length matches how the text displays.
            string[] strippedLines = lines.Select(line => Regex.Replace(line, @"[^\S\r\n]+", WORD_SEPARATOR)).ToArray();
            string longestLine = strippedLines.OrderByDescending(s => s.Length).First();
            return longestLine.Trim().Length;
        }

        /// <summary>
        /// If the paragraph to be compressed exceeds the range in the currectLineCount, compress the text to the correct number of lines using the following rules:
        /// A. Break out of the current width limit if needed.
        /// B. Only compress the text if we need more than 1 break.
        /// </summary>
        public static (bool, XElement) CompressIfNeeded(XElement paragraph, int desiredLineLength, int maxLineCount)
        {
            XElement formattedParagraph = new XElement(paragraph);
            Normalize(formattedParagraph);

            // Measurement here uses the original paragraph, not the normalized copy, so
            // unnormalized whitespace can inflate the result.
            string[] lines = GetPlainTextLines(paragraph);
            string[] strippedLines = lines.Select(line => Regex.Replace(line, @"[^\S\r\n]+", WORD_SEPARATOR)).ToArray();
            string longestLine = strippedLines.OrderByDescending(s => s.Length).First();

            // Nothing is done unless the paragraph is too wide or has too many lines. The bool
            // tells the caller whether Compress ran, not whether the text actually changed.
            if (longestLine.Trim().Length <= desiredLineLength && lines.Length <= maxLineCount)
                return (false, paragraph);

            return (true, Compress(paragraph, desiredLineLength, maxLineCount));
        }

        /// <summary>
        /// Compress the text to the minimum number of lines using the following rules:
        /// A. Break out of the current width limit if needed.
        /// B. Only compress the text if we need more than 1 break.
        /// </summary>
        /// <param name="paragraph">The TTML paragraph element to compress.</param>
        /// <param name="desiredMaxLineLength">The max length of the longest line in the paragraph.</param>
        /// <param name="desiredLineCount">The number of lines to target for compression.</param>
        /// <returns>The original paragraph if it couldn't be compressed or a TTML paragraph containing the word-wraped version of the text.</returns>
        public static XElement Compress(XElement paragraph, int desiredMaxLineLength, int desiredLineCount)
        {
            XElement formattedParagraph = new XElement(paragraph);
            Normalize(formattedParagraph);

            int longestLineLength = GetLongestLineLength(formattedParagraph);

            // Force to compress the text regardless of the desired number of lines.
            if (longestLineLength > desiredMaxLineLength)
                return WordWrap(formattedParagraph, desiredMaxLineLength);

            int currentLineCount = GetPlainTextLines(formattedParagraph).Length;

            // This text is already small enough.
            if (currentLineCount >= desiredLineCount)
                return paragraph;

            // Compress the text placing it onto the desired number of lines only if possible.
            XElement wordWrapResult = WordWrap(formattedParagraph, longestLineLength - 1);
            currentLineCount = GetPlainTextLines(wordWrapResult).Length;

            return currentLineCount <= desiredLineCount ? wordWrapResult : paragraph;
        }

        /// <summary>
        /// Expand the text to the minimum number of lines possible for the desired maximum line length.
        /// Fails without changing anything if any line length exceeds the desired maximum line length.
        /// </summary>
        /// <param name="paragraph">The TTML paragraph element to expand.</param>
        /// <param name="desiredMaxLineLength">The max length of the longest line in the paragraph.</param>
        /// <returns>The original paragraph if it couldn't be expanded or a TTML paragraph containing the new line breaks.</returns>
        public static XElement Expand(XElement paragraph, int desiredMaxLineLength)
        {
            XElement formattedParagraph = new XElement(paragraph);
            Normalize(formattedParagraph);
            RemoveSpacesAtStartOfLines(formattedParagraph);

            string[] lines = GetPlainTextLines(formattedParagraph);
            string[] strippedLines = lines.Select(line => Regex.Replace(line, @"[^\S\r\n]+", WORD_SEPARATOR)).ToArray();
            // Words are collected across all lines with the breaks ignored, so the lines can be
            // rebuilt from scratch.
            string[] words = strippedLines.SelectMany(line => line.Trim().Split(default(char[]), StringSplitOptions.RemoveEmptyEntries)).ToArray();

            if (strippedLines.Length == 1)
            {
                return paragraph;
            }

            // The target is exactly one line fewer. Starting from the shortest line's length, the
            // width grows one step at a time until the greedy join fits into that many lines or
            // fewer.
            int minimumLineCount = strippedLines.Length - 1;
            int lineLength = strippedLines.OrderBy(s => s.Length).First().Length;
            while (strippedLines.Length > minimumLineCount)
            {
                strippedLines = JoinWordsIntoLines(words, lineLength).ToArray();
                lineLength++;
            }

            ReplaceBreaksWithSpace(formattedParagraph);

            int charCounter = 0;
            for (int i = 0; i < strippedLines.Length - 1; ++i)
            {
                // This counts characters: the lengths of the lines so far plus one separating
                // space for each earlier break. Example: for lines "ab" and "cd ef" and a third
                // line, the breaks go at 2, then 2+5+1 = 8.
                charCounter += strippedLines[i].Trim().Length + i;
                Insert(formattedParagraph, charCounter, new XElement(TTML_NAME_SPACE + "br"));
                ExcludeLineBreakFromSpanElement(formattedParagraph);
                RemoveSpacesAtStartOfLines(formattedParagraph);
            }

            var maxLineLength = GetLongestLineLength(formattedParagraph);
            // When the resulting paragraph is wider than the limit, the original is returned. A
            // limit of 0 or less disables this check.
            if ((desiredMaxLineLength > 0) && (maxLineLength > desiredMaxLineLength))
                return paragraph;

            Normalize(formattedParagraph);

            return formattedParagraph;
        }

        /// <summary>
        /// Square up the longest line in the paragraph.
        /// </summary>
        /// <param name="paragraph">The TTML paragraph element to square.</param>
        /// <returns>The original paragraph if it won't get squared or a TTML paragraph containing the new line breaks.</returns>
        public static XElement SquareUp(XElement paragraph, string? language = null)
            => SquareUp(paragraph, CaptionSegmentation.CaptionSegmentationFeature.Enabled, language);

        /// <summary>
        /// Repositions existing breaks so every line is as equal in column count as
        /// possible. If the segmenter can't handle the text (unsupported language or
        /// no usable result) we fall back to old SquareUpImpl so nothing
        /// regresses. `useSegmenter` maps to CaptionSegmentationFeature.Enabled and
        /// is a hard kill-switch.
        /// </summary>
        public static XElement SquareUp(XElement paragraph, bool useSegmenter, string? language = null)
        {
            XElement formattedParagraph = new XElement(paragraph);
            Normalize(formattedParagraph);
            RemoveSpacesAtStartOfLines(formattedParagraph);

            string[] lines = GetPlainTextLines(formattedParagraph);
            if (lines.Length <= 1) return paragraph;

            // The segmenter runs only when the flag is set and the language is supported. A null
            // result from it also falls back to SquareUpImpl.
            string[]? result = useSegmenter && CaptionSegmentation.LanguageSupport.IsSupported(language)
                ? SquareUpWithSegmenter(lines, language)
                : null;
            result ??= SquareUpImpl(lines);

            ReplaceBreaksWithSpace(formattedParagraph);

            int charCounter = 0;
            for (int i = 0; i < result.Length - 1; ++i)
            {
                // The same offset rule as in Expand applies. It works because
                // ReplaceBreaksWithSpace left exactly one space where each old break was, and the
                // words were not reordered.
                charCounter += result[i].Trim().Length + i;
                Insert(formattedParagraph, charCounter, new XElement(TTML_NAME_SPACE + "br"));
                ExcludeLineBreakFromSpanElement(formattedParagraph);
                RemoveSpacesAtStartOfLines(formattedParagraph);
            }

            Normalize(formattedParagraph);
            return formattedParagraph;
        }

        /// <summary>
        /// Removes any leading spaces at the start of newlines and the start of the paragraph
        /// </summary>
        /// <param name="paragraphToUpdate">Paragraph to update</param>
        public static void RemoveSpacesAtStartOfLines(this XElement paragraphToUpdate)
        {
            TrimStart(paragraphToUpdate);
            var lines = paragraphToUpdate.Descendants(TtmlNamespaces.Ttml + "br");
            foreach (var line in lines)
            {
                TrimStart(line.NextNode);
            }
        }

        /// <summary>
        /// Moves <br></br> out of a SPAN element if contained within it
        /// </summary>
        /// <param name="paragraphToUpdate">The paragraph to update.</param>
        private static void ExcludeLineBreakFromSpanElement(XElement paragraphToUpdate)
        {
            // Only a <br> directly inside a span is moved out. The span is split so the <br> sits
            // between two copies of it, and the copy keeps the span's attributes. This repeats
            // until no span holds a <br>, with the search starting again from the top each time.
            XElement? breakNode = paragraphToUpdate.Descendants(TtmlNamespaces.Ttml + "br").FirstOrDefault(node => node.Parent?.Name == TtmlNamespaces.Ttml + "span");
            while (breakNode != null)
            {
                XElement? parent = breakNode.Parent;
                // NodesAfterSelf is evaluated lazily, so siblings must be copied into a list
                // before they are removed and moved into the cloned span.
                IEnumerable<XNode> siblings = breakNode.NodesAfterSelf();

                var target = new XElement(TtmlNamespaces.Ttml + "br");
                parent!.AddAfterSelf(target);
                if (siblings.Any())
                {
                    XElement newParent = new XElement(parent);
                    newParent.RemoveNodes();

                    List<XNode> siblingList = siblings.ToList();
                    siblings.Remove();

                    newParent.Add(siblingList);
                    target.AddAfterSelf(newParent);
                }
                breakNode.Remove();

                breakNode = paragraphToUpdate.Descendants(TtmlNamespaces.Ttml + "br").FirstOrDefault(node => node.Parent?.Name == TtmlNamespaces.Ttml + "span");
            }
        }

        private static string[]? SquareUpWithSegmenter(string[] lines, string language)
        {
            // Split on any whitespace run and drop empties.
            var words = lines.SelectMany(l => l.Split()).Where(w => !string.IsNullOrEmpty(w)).ToArray();
            if (words.Length == 0) return null;

            var atoms = CaptionSegmentation.AtomBuilder.FromWords(words);
            if (atoms.Count == 0) return null;

            var constraints = new CaptionSegmentation.SegmentationConstraints
            {
                MaxLineLength = lines.Max(line => line.Trim().Length),
                MinLineCount  = lines.Length,
                MaxLineCount  = lines.Length,
                MaxAtomsPerBlock = atoms.Count,
            };

            // Pins density to the original line count; language dispatch routes to
            // the dictionary segmenter for the language. A missing result or one
            // with a different line count returns null and the caller falls back
            // to SquareUpImpl.
            var results = CaptionSegmentation.DpCaptionSegmenter.For(language)
                .SegmentSingleBlock(atoms, constraints, CaptionSegmentation.CostWeights.Default);
            // Any other line count would not match the break positions that SquareUp inserts, so
            // that result is rejected.
            if (results == null || results.Lines.Count != lines.Length) return null;

            return results.Lines.Select(line => line.Text).ToArray();
        }

        /// <summary>
        /// SquareUp the selected lines if needed.
        /// Repositions existing breaks to ensure that each line is as equal as possible in column count
        /// Example:
        ///
        ///Original paragraph. Only break points that are present in the TTML file will be used in this algorithm
        ///  Squared up paragraph
        ///Squared up version of original where the columns are evenly distributed
        ///Squared up paragraph
        /// </summary>
        /// <param name="lines">The lines of text to SquareUp.</param>
        /// <returns>The input text squared up.</returns>
        public static string[] SquareUpImpl(string[] lines)
        {
            int maxNumCharsInLine = lines.Max(s => s.Length);

            int numLines = lines.Length;

            int minMaxLengthDifference = Int32.MaxValue;

            // If no width reproduces the original line count, the input lines are returned as they
            // are.
            string[] longestMinMaxLengthDifference = lines.ToArray();

            var words = lines.Select(line => line.Split(Array.Empty<char>())).SelectMany(line => line).Where(line => !string.IsNullOrEmpty(line)).ToArray();

            // This tries every width from the widest line down to 1. Widths that give fewer lines
            // are skipped, and the loop stops at the first width that gives more. Among widths
            // that keep the line count, the one with the smallest longest-minus-shortest
            // difference wins, with ties going to the wider width.
            for (int maxLineLength = maxNumCharsInLine; maxLineLength > 0; maxLineLength--)
            {
                // Adjust line lengths by rebuilding each line
                lines = JoinWordsIntoLines(words, maxLineLength).ToArray();

                if (lines.Length < numLines)
                    continue;

                if (lines.Length > numLines)
                    break; // we assume that increasing the line length will decrease the number of lines

                var temp = CalculateMaxLengthDifference(lines);
                if (temp < minMaxLengthDifference)
                {
                    minMaxLengthDifference = temp;
                    longestMinMaxLengthDifference = lines.ToArray();
                }
            }
            return longestMinMaxLengthDifference;
        }

        /// <summary>
        /// Returns the index within this TTML paragraph that is the first occurrence of the specified query using the specified comparison rule and offset to start the search.
        /// </summary>
        /// <param name="ttmlParagraph">Original paragraph</param>
        /// <param name="query">The String object being compared.</param>
        /// <param name="caseSensitive">one of the enumeration values that specifies whether comparisons between caption text and the query are case-sensitive or case-insensitive.</param>
        /// <param name="offset">The offset of the character position to start the search.</param>
        /// <returns>index of the first occurrence of the query</returns>
        public static int Find(XElement ttmlParagraph, string query, bool caseSensitive, int offset = 0)
        {
            string plainText = GetPlainText(ttmlParagraph);
            StringComparison comparison = caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            return plainText.IndexOf(query, offset, comparison);
        }

        /// <summary>
        /// Appends a space separator to a node.
        /// If the node is an XML element whose last child is a span, the space separator is added to that span;
        /// otherwise it is added to the element itself.
        /// </summary>
        /// <param name="node">the node to append.</param>
        public static void AppendSpace(XNode node)
        {
            if (node.NodeType == System.Xml.XmlNodeType.Element)
            {
                XNode? backNode = ((XElement)node).LastNode;
                if (backNode != null && backNode.NodeType == System.Xml.XmlNodeType.Element && ((XElement)backNode).Name == TtmlNamespaces.Ttml + "span")
                {
                    ((XElement)backNode).Add(new XText(WORD_SEPARATOR));
                }
                else
                {
                    ((XElement)node).Add(new XText(WORD_SEPARATOR));
                }
            }
            else if (node.NodeType == System.Xml.XmlNodeType.Text)
            {
                ((XText)node).Value += WORD_SEPARATOR;
            }
        }

        /// <summary>
        /// Walks down the leftmost branch of the tree and trims the start of the text node found there.
        /// </summary>
        /// <param name="node">node to trim.</param>
        public static void TrimStart(XNode node)
        {
            if (node == null) return;
            if (node is XText text) text.Value = text.Value.TrimStart();
            if (node is XElement element) TrimStart(element.FirstNode);
        }

        /// <summary>
        /// Walks down the rightmost branch of the tree and trims the end of the text node found there.
        /// </summary>
        /// <param name="node">node to trim.</param>
        public static void TrimEnd(this XNode node)
        {
            if (node == null) return;
            if (node.NodeType == System.Xml.XmlNodeType.Element)
            {
                TrimEnd(((XElement)node).LastNode);
            }
            else if (node.NodeType == System.Xml.XmlNodeType.Text)
            {
                ((XText)node).Value = ((XText)node).Value.TrimEnd();
            }
        }

        /// <summary>
        /// Replaces all br children of the element with a space separator.
        /// Performs a deep search.
        /// </summary>
        /// <param name="source">TTML element in which to replace line breaks.</param>
        /// <param name="start">index of the first character to search.</param>
        /// <param name="length">length of characters to search.</param>
        /// <returns>The source XElement with replaced breaks.</returns>
        public static XElement ReplaceBreaksWithSpace(XElement source, int start, int length)
        {
            XElement substring = GetSubstring(source, start, length);

            List<XNode> children = substring.Nodes().ToList();
            foreach(XNode child in children)
            {
                if (child.NodeType == System.Xml.XmlNodeType.Element)
                {
                    XElement element = (XElement)child;
                    if (element.Name == TtmlNamespaces.Ttml + "br")
                    {
                        XNode prev = child.PreviousNode;
                        if (prev != null)
                        {
                            AppendSpace(prev);
                            element.Remove();
                        }
                        else
                        {
                            element.ReplaceWith(new XText(WORD_SEPARATOR));
                        }
                    }
                    else
                    {
                        ReplaceBreaksWithSpace(element);
                    }
                }
            }
            TrimEnd(substring);
            Normalize(substring);

            return substring;
        }

        /// <summary>
        /// Appends an XElement to another element, separated by a space.
        /// </summary>
        /// <param name="left">the first element to concatenate and add to the end of the content of the second element.</param>
        /// <param name="right">the second element to concatenate and add first in the content of the element.</param>
        /// <returns>the first element, followed by the second element separated by space, added to the end of the content of the second element.</returns>
        public static XElement AppendWithSpace(XElement left, XElement right)
        {
            XElement res = new XElement(left);
            if (res.Value.Length > 0)
            {
                if (res.LastNode.NodeType != System.Xml.XmlNodeType.Element || ((XElement)res.LastNode).Name != TtmlNamespaces.Ttml + "br")
                {
                    if (!res.Value.EndsWith(WORD_SEPARATOR) && !right.Value.StartsWith(WORD_SEPARATOR))
                    {
                        if (right.FirstNode != null && (right.FirstNode.NodeType != System.Xml.XmlNodeType.Element || ((XElement)right.FirstNode).Name != TtmlNamespaces.Ttml + "br"))
                        {
                            AppendSpace(res);
                        }
                    }
                }
            }
            res.Add(right.Nodes());

            Normalize(res);
            return res;
        }



        /// <summary>
        /// Gets the plain text (visible) text from an TTML element.
        /// </summary>
        /// <param name="element">The element to be extracted.</param>
        /// <returns>a string containing the text elements only concatenated in the same order as in the element.</returns>
        private static string ExtractPlainText(XNode node)
        {
            string plainText = ConcatenateTextNodes(node); //in order concatenation of all text elements
            return Regex.Replace(plainText, @"[^\S\r\n]+", WORD_SEPARATOR); // Replace all characters besides new lines with a single space
        }


        /// <summary>
        /// Concatenates all the text from all text nodes
        /// It is a recursive operation.
        /// </summary>
        /// <param name="node">a sub tree of the TTML document</param>
        /// <returns>a new element containing only text</returns>
        private static string ConcatenateTextNodes(XNode node)
        {
            if (node is XElement element)
            {
                if (IsLineBreak(element))
                {
                    return LINE_SEPARATOR;
                }

                return string.Concat(element.Nodes().Select(ConcatenateTextNodes));
            }

            // Whitespace-only text is dropped when it is at the edge of its parent, follows a
            // break, or follows a node that already ends in whitespace. Plain text therefore never
            // shows a doubled or leading space from formatting.
            if (IsRelevantTextElement(node as XText))
            {
                // Raw newlines in text nodes are removed so that only <br> elements produce line
                // separators.
                return ((XText)node).Value.Replace(LINE_SEPARATOR, "");
            }
            return "";
        }

        private static bool IsLineBreak(XElement? element)
        {
            if (element == null)
            {
                return false;
            }

            return element.Name == (TTML_NAME_SPACE + "br");
        }

        private static bool EndsInWhitespace(XNode node)
        {
            string t = node is XText text
                ? text.Value
                : node is XElement element
                    ? element.Value
                    : "";

            return t.Length > 0 && char.IsWhiteSpace(t[^1]);
        }

        /// <summary>
        /// Checks if the element we are dealing with in ExtractPlainText is not a whitespace
        /// </summary>
        /// <param name="element">current element</param>
        /// <returns></returns>
        public static bool IsRelevantTextElement(XText? element) => element != null &&
                                                                    !(string.IsNullOrWhiteSpace(element.Value) &&
                                                                    (element.PreviousNode == null ||
                                                                        element.NextNode == null ||
                                                                        IsLineBreak(element.PreviousNode as XElement) ||
                                                                        EndsInWhitespace(element.PreviousNode)));

        /// <summary>
        /// Finds a subsection of an TTML element by its string lenght.
        /// </summary>
        /// <param name="node">Source TTML subtree</param>
        /// <param name="startIndex">Start index of the substring</param>
        /// <param name="length">Length of the substring</param>
        /// <returns>Length of the plain text remaining in the subtree</returns>
        private static int Substring(XNode node, int startIndex, int length)
        {
            if (node.NodeType == System.Xml.XmlNodeType.Text)
            {
                XText text = (XText)node;
                string plainText = ExtractPlainText(text);
                // The text is first collapsed to plain text. A negative start is clamped to 0, and
                // the length is cut back so it never runs past the end.
                text.Value = plainText.Substring(Math.Max(startIndex, 0), Math.Min(length, plainText.Length - startIndex));
                return text.Value.Length;
            }
            else
            {
                XElement element = (XElement)node;
                List<XNode> removeList = new List<XNode>();
                int currentStartIndex = startIndex;
                int currentLength = length;

                foreach (XNode child in element.Nodes())
                {
                    // A span holding only a single space is counted as one character, keeping it
                    // in step with the way plain text collapses whitespace. Without this, the
                    // offsets here would drift from those of GetPlainText.
                    string plainText = IsRelevantWhiteSpaceSpan(child as XElement) ? WORD_SEPARATOR : ExtractPlainText(child);
                    if (currentStartIndex >= plainText.Length)
                    {
                        currentStartIndex -= plainText.Length;
                        removeList.Add(child);
                    }
                    else if (currentLength <= 0)
                    {
                        removeList.Add(child);
                    }
                    else
                    {
                        // After the first child that overlaps the range, later children start at
                        // index 0 and use up the remaining length. Children wholly before or after
                        // the range are removed once the loop ends, so the collection is never
                        // changed while it is being enumerated.
                        int consumed = IsRelevantWhiteSpaceSpan(child as XElement) ? 1 : Substring(child, currentStartIndex, currentLength);
                        currentStartIndex = 0;
                        currentLength -= consumed;
                    }
                }

                foreach (XNode node1 in removeList)
                {
                    node1.Remove();
                }

                return ExtractPlainText(element).Length;
            }
        }

        /// <summary>
        /// Checks if the TTML element is a standalone space
        /// </summary>
        /// <param name="child">node from an element</param>
        /// <returns>true if the node meets the condition false otherwise</returns>
        private static bool IsRelevantWhiteSpaceSpan(XElement? child)
        {
            if (child != null && child.Name == (TtmlNamespaces.Ttml + "span") && child.Value == WORD_SEPARATOR)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Adds a line element
        /// </summary>
        /// <param name="node">line to be added</param>
        /// <param name="toAppend">text to append</param>
        /// <param name="lineText"></param>
        /// <returns></returns>
        private static XNode AppendLine(this XNode node, XElement toAppend, string lineText)
        {
            if (node.NodeType == System.Xml.XmlNodeType.Text)
            {
                XText text = (XText)node;
                text.ReplaceWith(new XText(text.Value), toAppend, new XText(lineText));
            }
            else
            {
                XElement element = (XElement)node;
                node = AppendLine(element.Nodes().Last(), toAppend, lineText);
            }

            return node;
        }

        /// <summary>
        /// Appends an XElement to another element, separated by a space.
        /// </summary>
        /// <param name="destination">The element to append content about</param>
        /// <param name="source">The element to be copied and prefixed at the begining of the destination</param>
        /// <returns></returns>
        public static XElement PrependContents(XElement destination, XElement source)
        {
            XElement result = new XElement(destination);
            if (GetPlainText(destination).Length > 0)
            {
                result.AddFirst(new XText(WORD_SEPARATOR));
            }
            result.AddFirst(source.Nodes());

            return result;
        }

        /// <summary>
        /// Adds a string at a position
        /// </summary>
        /// <param name="node">line where the insresrtion occurs</param>
        /// <param name="offset">index where the insertion occurs</param>
        /// <param name="toInsert">the string to be inserted</param>
        /// <returns></returns>
        private static int Insert(XNode node, int offset, XElement toInsert)
        {
            switch (node)
            {
                case XText text:
                    {
                        // We can't have leading and trailing whitespace around <br>. 
                        // If our break element is supposed to go at the start or the end of the string we split
                        // the whitespace out of the text and remove it.
                        string textContent = text.Value;
                        // offset must lie within 0..text.Length, or the range indexing throws. The
                        // caller only descends into a node whose plain-text length is at least the
                        // offset.
                        var textBeforeBreak = textContent[..offset];
                        var textAfterBreak = textContent[offset..];

                        // Null entries are skipped by ReplaceWith, so text that is only whitespace
                        // on either side of the break disappears entirely.
                        XNode[] toReplace = new XNode[]
                        {
                            textBeforeBreak.TrimEnd().Length > 0 ? new XText(textBeforeBreak.TrimEnd()) : null,
                            toInsert,
                            textAfterBreak.TrimStart().Length > 0 ? new XText(textAfterBreak.TrimStart()) : null
                        };

                        int shifting = (textBeforeBreak.Length - textBeforeBreak.TrimEnd().Length) + (textAfterBreak.Length - textAfterBreak.TrimStart().Length);

                        text.ReplaceWith(toReplace);

                        return shifting;
                    }

                case XElement element:
                    {
                        int currentOffset = offset;
                        foreach (XNode child in element.Nodes())
                        {
                            string text = ExtractPlainText(child);
                            // Using >= means an offset that falls exactly on a boundary goes into
                            // the earlier child, so the break ends up at the end of that node and
                            // not at the start of the next one.
                            if (text.Length >= currentOffset)
                            {
                                return Insert(child, currentOffset, toInsert);
                            }

                            currentOffset -= text.Length;
                            // If no child can take the offset, nothing is inserted and 0 is
                            // returned. Callers cannot tell this apart from an insert that trimmed
                            // no whitespace.
                            if (currentOffset < 0)
                            {
                                break;
                            }
                        }
                        break;
                    }
            }


            return 0;
        }

        /// <summary>
        /// Replace using regex every text node.
        /// </summary>
        /// <param name="node">start search node</param>
        /// <param name="exp">The regular expression to match in each text node.</param>
        /// <param name="replacement">The string that replaces the matched element in the search string.</param>
        /// <returns></returns>
        public static void RegexReplaceNodes(XNode node, Regex exp, string replacement)
        {
            if (node is XElement element)
            {
                foreach (XNode child in element.Nodes())
                {
                    RegexReplaceNodes(child, exp, replacement);
                }
            }
            else if (node is XText text)
            {
                text.Value = exp.Replace(text.Value, replacement);
            }
        }

        /// <summary>
        /// Obtain the text that describes the node.
        /// </summary>
        /// <param name="node">start search node</param>
        /// <returns>text that describes the node</returns>
        public static string GetNodeTextValue(XNode node)
            => node is XText text
                ? text.Value
                : node is XElement element
                    ? element.Value
                    : "";

        /// <summary>
        /// Obtain the text that describes the node. It returns a space when <br></br> node is encounntered
        /// </summary>
        /// <param name="node">start search node</param>
        /// <returns>text that describes the node</returns>
        public static string GetNodeTextValueWithWhitespaceWhenLineBreak(XNode node)
        {
            switch (node)
            {
                case XText text:
                {
                    return text.Value;
                }

                case XElement element:
                {
                    if (element.Name == TTML_NAME_SPACE + "br")
                    {
                        return WORD_SEPARATOR;
                    }

                    StringBuilder sb = new StringBuilder();
                    foreach (XNode child in element.Nodes())
                    {
                        sb.Append(GetNodeTextValueWithWhitespaceWhenLineBreak(child));
                    }
                    return sb.ToString();
                }

                default:
                    return "";
            }
        }

        /// <summary>
        /// Performs the logic of a queue of words concatenating words.
        /// </summary>
        /// <param name="words">the collection of the words in a line</param>
        /// <param name="maxLineLength">maximum lenght allowed for all characters in the line</param>
        /// <returns>the lines built from the words</returns>
        private static List<string> JoinWordsIntoLines(IEnumerable<string> words, int maxLineLength)
        {
            var q = new Queue<string>(words);
            // Dequeue throws on an empty word list, so callers must pass at least one word. A word
            // longer than maxLineLength still gets its own line.
            var result = new List<string> { q.Dequeue() };
            while (q.Count > 0)
            {
                string word = q.Dequeue();
                var lastLine = result.Last();
                if (lastLine.Length + WORD_SEPARATOR.Length + word.Length <= maxLineLength)
                {
                    result[result.Count - 1] = lastLine + WORD_SEPARATOR + word;
                }
                else
                {
                    result.Add(word);
                }
            }
            return result;
        }

        /// <summary>
        /// Calculates the difference between the longest and the shortest line
        /// </summary>
        /// <param name="lines">lines of a paragraph</param>
        /// <returns>length difference between the longest and the shortest line</returns>
        private static int CalculateMaxLengthDifference(string[] lines)
        {
            var lineLengths = lines.Select(l => l.Length).OrderBy(l => l).ToArray();
            return Math.Abs(lineLengths.First() - lineLengths.Last());
        }

        /// <summary>
        /// Shifts text up or down.
        /// Moves a word up or down one line based on which line the cursor is on.
        /// </summary>
        /// <param name="paragraph">TTML paragraph</param>
        /// <param name="cursor">Cursor position</param>
        /// <param name="up">whether text will be shifted up or down </param>
        /// <param name="maxLineLength">Maximum line length</param>
        /// <param name="maxLineCount">Maximum number of lines</param>
        /// <returns>TTML paragraph</returns>
        public static XElement MoveLineBreak(XElement paragraph, int cursor, bool up, int maxLineLength, int maxLineCount)
        {
            var lines = GetPlainTextLines(paragraph);
            int lineNumber = 0;
            int charPos = cursor - 1;

            // The loop walks through the lines, taking off each line's length plus one for its
            // separator, to find the line the cursor is on. Here cursor is 1-based, hence cursor -
            // 1.
            while (lineNumber < lines.Length && charPos > lines[lineNumber].Length)
            {
                charPos -= lines[lineNumber].Length;
                --charPos;
                ++lineNumber;
            }

            if (up)
            {
                if (lineNumber + 1 >= lines.Length)
                {
                    return paragraph;
                }

                // The first word of the next line is pulled up. The move is refused if it makes
                // the current line longer than maxLineLength.
                var words = lines[lineNumber + 1].Split();
                string firstWord = words[0].Trim();
                lines[lineNumber] = lines[lineNumber].TrimEnd() + " " + firstWord;
                if (lines[lineNumber].Length > maxLineLength)
                {
                    return paragraph;
                }

                lines[lineNumber + 1] = lines[lineNumber + 1].Substring(firstWord.Length).TrimStart();
            }
            else
            {
                // Pushing down from the last line opens a new empty line, unless the paragraph
                // already has maxLineCount lines.
                if (lineNumber + 1 == lines.Length)
                {
                    if (lines.Length == maxLineCount)
                    {
                        return paragraph;
                    }

                    var tmp = new string[lines.Length + 1];
                    Array.Copy(lines, tmp, lines.Length);
                    tmp[lines.Length] = "";
                    lines = tmp;
                }

                var words = lines[lineNumber].Split();
                string lastWord = words.Last().Trim();
                lines[lineNumber] = lines[lineNumber].Substring(0, lines[lineNumber].Length - lastWord.Length).TrimEnd();
                lines[lineNumber + 1] = lastWord + " " + lines[lineNumber + 1].TrimStart();
                if (lines[lineNumber + 1].Length > maxLineLength)
                {
                    return paragraph;
                }
            }

            //reconstruct paragraph with new breaks
            XElement paragraphToUpdate = new XElement(paragraph);
            ReplaceBreaksWithSpace(paragraphToUpdate);

            int charCounter = 0;
            for (int i = 0; i < lines.Length - 1; ++i)
            {
                charCounter += lines[i].Trim().Length + i;
                Insert(paragraphToUpdate, charCounter, new XElement(TTML_NAME_SPACE + "br"));
                ExcludeLineBreakFromSpanElement(paragraphToUpdate);
                RemoveSpacesAtStartOfLines(paragraphToUpdate);
            }
            Normalize(paragraphToUpdate);

            return paragraphToUpdate;
        }

        public static (bool caseChanged, XElement paragraph) ChangeCase(XElement paragraph, TtmlWrapper.ChangeCaseMode mode)
        {
            XElement res = new XElement(paragraph);
            ChangeNodeCase(res, mode);

            // The change is detected by comparing plain text, so the original paragraph is
            // returned when the case did not actually change.
            bool caseChanged = GetPlainText(res) != GetPlainText(paragraph);
            if (caseChanged)
                return (true, res);

            return (false, paragraph);
        }

        /// <summary>
        /// Change the case for the TTML paragraph
        /// </summary>
        /// <param name="node">starting node</param>
        /// <param name="mode">upper or lower case</param>
        public static void ChangeNodeCase(XNode node, TtmlWrapper.ChangeCaseMode mode)
        {
            switch (node)
            {
                case XText text:
                {
                    // Only Upper and Lower are handled; any other mode throws
                    // NotSupportedException. ToUpper and ToLower follow the current culture.
                    text.Value = mode == TtmlWrapper.ChangeCaseMode.Upper
                        ? text.Value.ToUpper()
                        : mode == TtmlWrapper.ChangeCaseMode.Lower
                            ? text.Value.ToLower()
                            : throw new NotSupportedException();
                    break;
                }

                case XElement element:
                {
                    foreach (var child in element.Nodes())
                    {
                        ChangeNodeCase(child, mode);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Removes formating from paragraph.
        /// </summary>
        /// <param name="paragraph">TTML paragraph</param>
        public static (bool clearChanged, XElement paragraph) ClearTextStyle(XElement paragraph)
        {
            XElement res = new XElement(paragraph);

            bool clearChanged = false;
            // The attributes are filtered and removed as one query for each element. clearChanged
            // is set inside the predicate, so it becomes true when at least one attribute is
            // removed.
            foreach (XElement element in res.DescendantsAndSelf())
            {
                element.Attributes()
                    .Where(a =>
                    {
                        if (a.Name == TtmlNamespaces.Tts + "color"
                            || a.Name == TtmlNamespaces.Tts + "backgroundColor"
                            || a.Name == TtmlNamespaces.Tts + "fontFamily"
                            || a.Name == TtmlNamespaces.Tts + "fontShear"
                            || a.Name == TtmlNamespaces.Tts + "fontStyle"
                            || a.Name == TtmlNamespaces.Tts + "lineHeight"
                            || a.Name == TtmlNamespaces.Tts + "lineShear"
                            || a.Name == TtmlNamespaces.Tts + "shear"
                            || a.Name == TtmlNamespaces.Tts + "fontSize"
                            || a.Name == TtmlNamespaces.Tts + "fontWeight"
                            || a.Name == TtmlNamespaces.Tts + "textDecoration"
                            || a.Name == TtmlNamespaces.Tts + "textEmphasis"
                            || a.Name == TtmlNamespaces.Tts + "textOutline"
                            || a.Name == TtmlNamespaces.Tts + "textShadow"
                            || a.Name == TtmlNamespaces.Tts + "visibility"
                            || a.Name == "style"
                            || a.Name.LocalName == "style" )  // Checking LocalName covers cases where
                                                              // the namespace is not being recognized.
                        {
                            clearChanged = true;
                            return true;
                        }

                        return false;
                    })
                    .Remove();
            }

            return (clearChanged, res);
        }

        /// <summary>
        /// Scans caption text for instances of each member of `rules` and replaces those
        /// instances as necessary so that each string conforms to character rules.
        ///
        /// Requires a complete (non-partial) node for accurate results.
        /// </summary>
        /// <param name="paragraph">TTML paragraph</param>
        /// <param name="configuration">captions configuration</param>
        /// <param name="replacement">text used for unsupported characters</param>
        /// <param name="rules">pairs of text to replace and its replacement</param>
        public static bool SubstituteCharacters(
            XElement paragraph,
            CaptionsConfiguration configuration,
            string replacement,
            IEnumerable<(string before, string after)> rules)
        {
            bool changed = false;

            // Prune early on EBU
            if (configuration.Mode != CaptioningMode.CEA708 && !rules.Any(rule => paragraph.Value.Contains(rule.before)))
                return changed;

            foreach (XNode node in paragraph.DescendantNodesAndSelf())
            {
                if (node is XText text)
                {
                    string newValue = text.Value;

                    // Rules are applied in order, so a later rule can match text produced by an
                    // earlier one.
                    foreach (var (before, after) in rules)
                        newValue = newValue.Replace(before, after);

                    if (configuration.Mode == CaptioningMode.CEA708)
                    {
                        var builder = new StringBuilder();
                        for (int i = 0; i < newValue.Length; i++)
                        {
                            // Unsupported characters are replaced one at a time, so a surrogate
                            // pair is checked as two separate chars.
                            if (CharacterSet.IsSupported(newValue[i]))
                                builder.Append(newValue[i]);
                            else
                                builder.Append(replacement);
                        }
                        newValue = builder.ToString();
                    }

                    if (newValue != text.Value)
                    {
                        text.Value = newValue;
                        changed = true;
                    }
                }
            }

            return changed;
        }

        private record WordWrapSolution(int Line, int First, int Last);
    }
}
