/*
 * Appends paragraphs parsed from a plain-text stream to a program's TTML, in either timed or
 * untimed mode. Timed mode parses blocks with a start and an optional end timecode; untimed mode
 * takes paragraphs from PlainTextParser. Each piece of text becomes a <p> with its lines joined by
 * <br>, placed in the Bottom region and centered, and appended through a TtmlWrapper over the
 * program's document. Afterwards the TTML from before and after the import is recorded as one
 * undo/redo step, and the project's Updated time is set. ParseTimedPlainText splits the text into
 * blocks and finds timecodes with regexes, and ParseTC turns each timecode into seconds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Obratia.Stanza.Helpers;
using Obratia.Stanza.Persistence;
using Obratia.Stanza.Ttml;
using Obratia.Stanza.TtmlWrapperProvisioning;
using Obratia.Stanza.UndoRedo;

namespace Obratia.Stanza.PlainTextImport
{
    public static class PlainTextImporter
    {
        // The encodings offered for import include code pages (GB2312, BIG5, EUC-CN) that only the
        // code pages provider knows.
        static PlainTextImporter() => Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);

        /// <summary>
        /// Holds the begin and end times in seconds. The end is mutable so that Import can fill it
        /// from the next subtitle's begin.
        /// </summary>
        private class TimedSubtitle
        {
            public readonly float begin;
            public float? end;
            public readonly string text;

            public TimedSubtitle(float begin, float? end, string text)
            {
                this.begin = begin;
                this.end = end;
                this.text = text;
            }
        }

        public static void Import(
            Project project,
            Program program,
            Stream plainTextStream,
            PlainTextImportConfig config,
            IUndoRedoProvider undoRedoProvider,
            ITtmlWrapperProvider ttmlWrapperProvider
        )
        {
            // This is captured before any paragraph is added, to serve as the undo state. The
            // program's TTML is read again after the additions, so the wrapper's changes to the
            // document must show up in it.
            string oldTtml = program.Ttml;

            TtmlWrapper ttmlWrapper = new TtmlWrapper(program.Document, oldTtml);

            if (config.TimedMode)
            {
                List<TimedSubtitle> subtitles = ParseTimedPlainText(plainTextStream, config);

                for (int i = 0; i < subtitles.Count; i++)
                {
                    TimedSubtitle subtitle = subtitles[i];

                    // Subtitles with empty text are skipped, but they stay in the list, so their
                    // begin time can still close the subtitle before them.
                    if (!string.IsNullOrEmpty(subtitle.text))
                    {
                        // Each line becomes a text node with a <br> element between lines; for
                        // example, "A\nB" becomes "A", <br/>, "B".
                        IEnumerable<object> text = subtitle.text.Split("\n").Intersperse<object>(new XElement(TtmlNamespaces.Ttml + "br"));

                        // A subtitle without its own end time ends where the next one begins. The
                        // last subtitle keeps a null End.
                        if (!subtitle.end.HasValue && i + 1 < subtitles.Count)
                        {
                            subtitle.end = subtitles[i + 1].begin;
                        }

                        PElementWrapper newParagraph = new PElementWrapper(new XElement(TtmlNamespaces.Ttml + "p", text))
                        {
                            Region = "Bottom",
                            TextAlign = "center",
                            Begin = subtitle.begin,
                            End = subtitle.end
                        };

                        ttmlWrapper.AddParagraph(newParagraph);
                    }
                }
            }
            else
            {
                // Untimed paragraphs get no Begin or End.
                IEnumerable<string> paragraphs = PlainTextParser.ParsePlainTextToParagraphs(plainTextStream, config);

                foreach (string paragraph in paragraphs)
                {
                    IEnumerable<object> text = paragraph.Split("\n").Intersperse<object>(new XElement(TtmlNamespaces.Ttml + "br"));

                    PElementWrapper newParagraph = new PElementWrapper(new XElement(TtmlNamespaces.Ttml + "p", text))
                    {
                        Region = "Bottom",
                        TextAlign = "center",
                    };

                    ttmlWrapper.AddParagraph(newParagraph);
                }
            }

            undoRedoProvider.Update(UndoRedoOperationKind.ImportPlainText, program, oldTtml, program.Ttml);

            project.Updated = DateTime.UtcNow;
        }

        private static List<TimedSubtitle> ParseTimedPlainText(Stream plainTextStream, PlainTextImportConfig config)
        {
            List<TimedSubtitle> subtitles = new List<TimedSubtitle>();
            // Without an explicit encoding, Encoding.Default is used, which is UTF-8 on .NET Core.
            Encoding encoding = config.Encoding.HasValue ? Encoding.GetEncoding(config.Encoding.Value) : Encoding.Default;

            StreamReader sr = new StreamReader(plainTextStream, encoding);
            string fileText = sr.ReadToEnd();

            // Normalize all systems to one newline char
            fileText = fileText.Replace("\r\n", "\n");

            // Splits on two newlines, i.e. paragraph break
            string[] paragraphs = fileText.Split("\n\n");

            // If there is no blank-line separator, each line is tried as its own block. A text
            // with only one line, such as "00:00:01,000 Hi", therefore throws.
            if (paragraphs.Length == 1)
            { //perhaps has one newline between paragraphs. Try plain split
                paragraphs = fileText.Split("\n");

                if (paragraphs.Length < 2)
                {
                    throw new System.FormatException("couldn't parse timed plain text file");
                }
            }

            // Matches hh:mm:ss with ':' or ';' as the separator, followed either by a frame count
            // (for example "00:01:02:15") or by a two- or three-digit fraction after ',' or '.'
            // (for example "00:01:02,500").
            const string tc_regexp = @"\d\d[:;]\d\d[:;]\d\d([:;]\d\d|[,.]\d\d\d?)";
            Regex tcRe = new Regex(tc_regexp);
            // Matches a start and end pair separated by optional spaces, dashes, a closing
            // bracket, a comma and an opening bracket. For example, "00:00:01,000 -->
            // 00:00:02,000" matches as spaces, "--", ">", then a space.
            Regex startEndRe = new Regex(tc_regexp + @"\s*[-]*[\]>)]?[,]?[\[<(]?\s*" + tc_regexp);

            foreach (string line in paragraphs)
            {
                Match regexpMatch = startEndRe.Match(line);

                string startTC;
                string endTC = null;
                string text = null;

                if (regexpMatch.Value != string.Empty)
                {
                    MatchCollection timecodes = tcRe.Matches(regexpMatch.Value);

                    startTC = timecodes[0].Value;
                    endTC = timecodes[1].Value;
                    // Text before the matched timecodes is dropped; only the text after them is
                    // kept.
                    text = line.Substring(regexpMatch.Index + regexpMatch.Length);
                }
                else
                { // no end time code, just start
                    regexpMatch = tcRe.Match(line);

                    if (regexpMatch.Value != string.Empty)
                    {
                        startTC = regexpMatch.Value;
                        text = line.Substring(regexpMatch.Index + regexpMatch.Length);
                    }
                    else
                    { // no start, no end
                        // A block with no timecode at all is dropped.
                        startTC = null;
                    }
                }

                if (startTC != null)
                {
                    // Tabs become line breaks, which Import later turns into <br>.
                    text = text.Replace("\t", "\n").Trim();

                    // ParseTC returns null only for a missing timecode, so the begin time is
                    // always parsed and the end time is null when there was none.
                    subtitles.Add(new TimedSubtitle(ParseTC(startTC).GetValueOrDefault(), ParseTC(endTC), text));
                }
            }

            return subtitles;
        }

        /// <summary>
        /// The frame rate is used only for the four-field form that ends in a frame count.
        /// </summary>
        private static float? ParseTC(string tc, double frameRate = 30)
        {
            if (string.IsNullOrEmpty(tc))
            {
                return null;
            }

            // Splits on both `:` and `;` and converts to `int`.
            // Throws `FormatException` if any part fails parsing
            string[] timecodes = tc.Split(new char[] { ':', ';' });
            int hh = int.Parse(timecodes[0]);
            int mm = int.Parse(timecodes[1]);

            int ss, ms;
            // The fraction form: "00:01:02,50" splits into "00", "01" and "02,50". The fraction
            // "50" is padded to "500", giving 62.5 seconds.
            if (timecodes.Length == 3 && (timecodes[2].Contains('.') || timecodes[2].Contains(',')))
            { // seconds are separated with dot or comma
                string[] secMsTCPart = timecodes[2].Split(new char[] { ',', '.' });
                ss = int.Parse(secMsTCPart[0]);
                ms = int.Parse(secMsTCPart[1].PadRight(3, '0'));
            }
            else if (timecodes.Length == 4)
            { // three different delimeters used
                // The frame form: "00:00:10:15" gives 15 / 30 × 1000 = 500 ms, so 10.5 seconds.
                ss = int.Parse(timecodes[2]);
                ms = (int)(int.Parse(timecodes[3]) / frameRate * 1000);
            }
            else
            {
                throw new System.FormatException("couldn't parse TC " + tc);
            }

            // Returns the total in seconds.
            return (float)(hh * 60 * 60 + mm * 60 + ss + ms / 1000.0d);
        }
    }
}
