/*
 * Wraps a parsed TTML document and keeps up to three views of its paragraphs in step: the list of
 * PElementWrapper objects, the p children of a single div, and, when a TtmlDocument backs the
 * wrapper, its Paragraph rows and its stored tt, metadata, styling and layout strings. The
 * constructor parses the text, folds several divs into one and wraps each paragraph. Edits then
 * generally change the wrapper list and the div at the same index, and call an UpdateDb or Db
 * helper that writes the changed XML to the TtmlDocument or returns early when there is none. Many
 * methods find a paragraph's index by Id in the list and then take the div's p child at that same
 * index, so the two orders must stay equal. On top of this sit imports that merge another
 * document's paragraphs, regions, styles and agents, speaker-agent editing in metadata, region
 * layout rules, and text and timing edits such as split, merge, reflow, word moves, sorting and
 * frame snapping.
 */
using System.Globalization;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Microsoft.EntityFrameworkCore;
using Obratia.Stanza.Helpers;
using Obratia.Stanza.Persistence;
using Obratia.Stanza.PlainTextImport;
using Obratia.Stanza.Profanity;

namespace Obratia.Stanza.Ttml;

public class TtmlWrapper
{
	/// <summary>
	/// Evaluated on each access, so it is empty while the document has no styling element and shows
	/// styles added later through the Styling property.
	/// </summary>
	public IEnumerable<XElement> Styles => this._styling?.Elements(TtmlNamespaces.Ttml + "style") ?? Enumerable.Empty<XElement>();

	/// <summary>
	/// Evaluated on each access; empty until a layout element exists, which the Layout property
	/// creates on the first write that needs one.
	/// </summary>
	public IEnumerable<XElement> Regions => this._layout?.Elements(TtmlNamespaces.Ttml + "region") ?? Enumerable.Empty<XElement>();

	/// <summary>
	/// The speaker change marker template stored on the document. Null when unset.
	/// </summary>
	public string? SpeakerChangeMarkerFormat => this._metadata?.Attribute(MarkerFormatAttribute)?.Value;

	/// <summary>
	/// The agents declared in the document's metadata.
	/// </summary>
	public IEnumerable<XElement> Agents => this._metadata?.Elements(TtmlNamespaces.Ttm + "agent") ?? Enumerable.Empty<XElement>();

	/// <summary>
	/// Attribute on the metadata element that holds the marker template;
	/// SetSpeakerChangeMarkerFormat declares the namespace's prefix on tt before writing it.
	/// </summary>
	private static readonly XName MarkerFormatAttribute = TtmlNamespaces.Obratia + "speakerChangeMarker";

	public XElement Tt => this._tt;

	/// <summary>
	/// A value given at initialization wins; otherwise the id comes from the backing TtmlDocument,
	/// and it is null when neither exists.
	/// </summary>
	public Guid? ProgramId
	{
		get => this._programId ?? this._ttmlDocument?.ProgramId;
		init => this._programId = value;
	}

	/// <summary>
	/// The agents the paragraphs actually reference through their ttm:agent markup.
	/// </summary>
	public IEnumerable<XElement> ReferencedAgents()
	{
		// Every agent id referenced by any paragraph is gathered into a set first, so each
		// declared agent is tested once; the result keeps metadata order, and referenced ids with
		// no declared agent are not included.
		var referenced = new HashSet<string>(
			this._paragraphWrappers.SelectMany(p => SpeakerAgents.ReferencedAgents(p.XElement)));

		return this.Agents.Where(
			agent => referenced.Contains((string?)agent.Attribute(TtmlNamespaces.Xml + "id") ?? string.Empty));
	}

	public IEnumerable<PElementWrapper> ParagraphWrappers => this._paragraphWrappers;

	public string? TimeBase => (string?)this._tt.Attribute(TtmlNamespaces.Ttp + "timeBase");

	public string? FrameRate => (string?)this._tt.Attribute(TtmlNamespaces.Ttp + "frameRate");

	public string? FrameRateMultiplier =>
		(string?)this._tt.Attribute(TtmlNamespaces.Ttp + "frameRateMultiplier");

	public string? TickRate => (string?)this._tt.Attribute(TtmlNamespaces.Ttp + "tickRate");

	/// <summary>
	/// Parsed again on each access from frameRate and frameRateMultiplier, as described at
	/// ParseFrameRate.
	/// </summary>
	public double? DeclaredFrameRate => this.ParseFrameRate();

	public string? Language
	{
		get => (string?)this._tt.Attribute(TtmlNamespaces.Xml + "lang");
		// Setting null removes xml:lang, as SetAttributeValue does with a null value; the setter
		// changes the in-memory tt only and does not call UpdateDbTt.
		set => this._tt.SetAttributeValue(TtmlNamespaces.Xml + "lang", value);
	}

	/// <summary>
	/// The persisted model; null for a wrapper built from text alone, in which case the Db helpers
	/// return early and only the XML and wrapper list change.
	/// </summary>
	private readonly TtmlDocument? _ttmlDocument;

	private readonly XDocument _document;

	private readonly XElement _tt;

	/// <summary>
	/// These four are not readonly because GetOrCreateHead, GetOrCreateMetadata, Styling and Layout
	/// fill them in when the parsed document lacks them.
	/// </summary>
	private XElement? _head;

	private XElement? _metadata;

	private XElement? _styling;

	private XElement? _layout;

	private readonly XElement? _body;

	/// <summary>
	/// The single div that holds the paragraphs after construction; its p children are kept in the
	/// same order as _paragraphWrappers.
	/// </summary>
	private readonly XElement _div;

	/// <summary>
	/// One wrapper per p in _div, at the same index; insert, replace and remove operations update
	/// both together.
	/// </summary>
	private readonly List<PElementWrapper> _paragraphWrappers;

	private readonly Guid? _programId;

	/// <summary>
	/// Direct p children of the div only; nested elements are not paragraphs here.
	/// </summary>
	private IEnumerable<XElement> Paragraphs => this._div.Elements(TtmlNamespaces.Ttml + "p");

	/// <summary>
	/// The TTML text is given separately from the document, which is attached after parsing so the
	/// Db helpers can write to it.
	/// </summary>
	public TtmlWrapper(TtmlDocument document, string ttml)
		: this(ttml)
	{
		this._ttmlDocument = document;
	}

	/// <summary>
	/// Serializes the document through ToTtml and parses the result, then attaches the document.
	/// </summary>
	public TtmlWrapper(TtmlDocument document)
		: this(document.ToTtml())
	{
		this._ttmlDocument = document;
	}

	public TtmlWrapper(string ttml)
	{
		try
		{
			// PreserveWhitespace keeps whitespace-only text nodes, so spaces between inline spans
			// in paragraph text survive parsing.
			this._document = XDocument.Parse(ttml, LoadOptions.PreserveWhitespace);
		}
		catch (XmlException ex)
		{
			// The whole input text goes into the message, so the failing document can be seen in
			// logs.
			throw new Exception("An exception while parsing XML occured, document:\n\n" + ttml + "\n", ex);
		}

		// The root must be tt in the TTML namespace; any other root is rejected.
		this._tt = this._document.Element(TtmlNamespaces.Ttml + "tt")
		           ?? throw new Exception("Ttml should contain <tt> element");
		// Head, metadata, styling and layout may all be absent; members that read them check for
		// null, and those that add to them create them (GetOrCreateMetadata, Styling, Layout).
		this._head = this._tt.Element(TtmlNamespaces.Ttml + "head");
		this._metadata = this._head?.Element(TtmlNamespaces.Ttml + "metadata");
		this._styling = this._head?.Element(TtmlNamespaces.Ttml + "styling");
		this._layout = this._head?.Element(TtmlNamespaces.Ttml + "layout");
		this._body = this._tt.Element(TtmlNamespaces.Ttml + "body");
		// A document with no body is given an empty body and div below, so paragraphs can be read
		// and added as in any other document.
		if (this._body != null)
		{
			// Only direct div children of body are considered; the switch below handles one,
			// several or none.
			List<XElement> divs = this._body.Elements(TtmlNamespaces.Ttml + "div").ToList();
			switch (divs.Count)
			{
				case 1:
					this._div = divs[0]; // single <div>, no special treatment required
					break;
				// Several divs are folded into one so the rest of the class can treat the document
				// as a single ordered list of paragraphs.
				case > 1:
				{
					// Multiple <div>, concatenate them into one, copying the original div attributes onto their paragraphs.
					IEnumerable<XElement> combinedElements = divs.SelectMany(div => div.Elements(TtmlNamespaces.Ttml + "p"));
					foreach (XElement paragraphElement in combinedElements)
					{
						// Only direct p children were collected, so the nearest div ancestor is
						// the div each paragraph came from.
						XElement? parentDiv = paragraphElement.Ancestors(TtmlNamespaces.Ttml + "div").FirstOrDefault();
						IEnumerable<XAttribute>? parentDivAttributes = parentDiv?.Attributes();
						foreach (XAttribute divAttribute in parentDivAttributes ?? [])
						{
							// xml:id is never copied, and an attribute the paragraph already has
							// wins: a div with style="s1" region="r2" over a p with region="r1"
							// leaves the p with style="s1" and region="r1".
							if (divAttribute.Name == TtmlNamespaces.Xml + "id") continue;
							if (paragraphElement.Attribute(divAttribute.Name) != null) continue;
							paragraphElement.SetAttributeValue(divAttribute.Name, divAttribute.Value);
						}
					}

					// combinedElements is enumerated again when the new div is built; the detached
					// divs still hold their p children, and since those still have a parent LINQ
					// to XML adds copies of them, which the wrappers built below then wrap.
					foreach (XElement div in divs) div.Remove();
					this._div = new XElement(TtmlNamespaces.Ttml + "div", combinedElements);
					this._body.Add(this._div);
					break;
				}
				default:
					// A body with no div is treated as malformed input and rejected.
					throw new Exception("Expected at least one 'div' element in 'body'");
			}
		}
		else
		{
			// A missing body gets an empty div inside a new body, so AddParagraph and the other
			// paragraph edits work as in any other document.
			this._div = new XElement(TtmlNamespaces.Ttml + "div");
			this._body = new XElement(TtmlNamespaces.Ttml + "body", this._div);
			this._tt.Add(this._body);
		}

		// Each p is wrapped with the document's frame rate and tick rate; ParseFrameRate runs once
		// per paragraph and reads the same tt attributes each time.
		this._paragraphWrappers = this.Paragraphs.Select(
			element => PElementWrapper.FromXElement(
				element,
				this.ParseFrameRate(),
				this.TickRate
			)
		).ToList();
	}

	/// <summary>
	/// Combines ttp:frameRate with ttp:frameRateMultiplier into frames per second, or null when
	/// frameRate is absent or not an integer.
	/// </summary>
	private double? ParseFrameRate()
	{
		try
		{
			// A non-integer frameRate such as "29.97" fails int.TryParse and the method returns
			// null.
			if (int.TryParse(this.FrameRate, out int frameRate))
			{
				string[]? frameRateMultiplierParts = this.FrameRateMultiplier?.Split(' ');
				if (frameRateMultiplierParts?.Length == 2 &&
				    int.TryParse(frameRateMultiplierParts[0], out int numerator) &&
				    int.TryParse(frameRateMultiplierParts[1], out int denominator))
				{
					// With frameRate "30" and multiplier "1000 1001" this gives 30 × 1000 / 1001 ≈
					// 29.97.
					return (double)frameRate * numerator / denominator;
				}

				// A missing multiplier, or one that is not two integers separated by one space,
				// leaves the plain integer rate.
				return frameRate;
			}
		}
		catch (Exception)
		{
			// missing or bad frame rate
		}

		return null;
	}

	public static TtmlWrapper Create(string ttml)
	{
		return new TtmlWrapper(ttml);
	}

	/// <summary>
	/// Adds the xmlns declaration without checking for an existing one and without persisting the
	/// tt; a prefix already declared on tt throws, since XElement rejects a duplicate attribute.
	/// </summary>
	public void AddNamespace(string prefix, XNamespace xNamespace)
	{
		this._tt.Add(new XAttribute(XNamespace.Xmlns + prefix, xNamespace));
	}

	public XNamespace GetNamespaceOfPrefix(string prefix)
	{
		return this._tt.GetNamespaceOfPrefix(prefix);
	}

	/// <summary>
	/// Appends the paragraph at the end of the wrapper list, the div and the Seq order of the rows.
	/// </summary>
	public PElementWrapper AddParagraph(PElementWrapper paragraph)
	{
		this._paragraphWrappers.Add(paragraph);
		this._div.Add(paragraph.XElement);

		this.AddDbParagraph(paragraph);

		return paragraph;
	}

	public PElementWrapper AddParagraph(XElement paragraph)
	{
		return this.AddParagraph(new PElementWrapper(paragraph));
	}

	/// <summary>
	/// The fragment is parsed and appended first, and the given id is then set on the returned
	/// wrapper.
	/// </summary>
	public PElementWrapper AddParagraph(ParagraphId paragraphId, string paragraph)
	{
		PElementWrapper toInsert = this.AddParagraph(TtmlHelper.ParseFragment(paragraph));
		toInsert.Id = paragraphId;
		return toInsert;
	}

	/// <summary>
	/// The new row's Seq is one Increment past the largest existing Seq, or Increment alone when
	/// there are no rows, so an appended paragraph sorts last.
	/// </summary>
	private void AddDbParagraph(PElementWrapper paragraph)
	{
		if (this._ttmlDocument == null) return;
		float seq = this._ttmlDocument.Paragraphs.OrderBy(p => p.Seq).LastOrDefault()?.Seq ?? 0;
		this._ttmlDocument.Paragraphs.Add(new Paragraph(seq + TtmlDocument.Increment, paragraph.XElement));
	}

	/// <summary>
	/// With a largest existing Seq of s, the paragraphs get s + Increment, s + 2 × Increment and so
	/// on in input order.
	/// </summary>
	private void AddDbParagraphs(IEnumerable<PElementWrapper> paragraphs)
	{
		if (this._ttmlDocument == null) return;
		float seq = this._ttmlDocument.Paragraphs.OrderBy(p => p.Seq).LastOrDefault()?.Seq ?? 0;
		this._ttmlDocument.Paragraphs.AddRange(
			paragraphs.Select((pw, ix) => new Paragraph(seq + (ix + 1) * TtmlDocument.Increment, pw.XElement)));
	}

	/// <summary>
	/// Inserts a paragraph into the database at the given index.
	/// It will obtain a sequence value in between the next and previous paragraphs.
	/// If the density of the sequence values reaches the limit, the sequence values below
	/// the inserted paragraph will be reset to the default increment.
	/// </summary>
	/// <param name="index"></param>
	/// <param name="paragraph"></param>
	private void InsertDbParagraph(int index, PElementWrapper paragraph)
	{
		// The rows are placed by Seq: index 0 goes one Increment before the first row, an index at
		// or past the row count one Increment after the last, and anything else at the midpoint of
		// its neighbours, such as 2.5 between 2 and 3.
		if (this._ttmlDocument == null) return;
		// An ordered query evaluated again by First, Count, Last and ToList; index is a position
		// in this Seq order, which callers take from the wrapper list, so both orders are expected
		// to agree.
		var dbParagraphs = this._ttmlDocument.Paragraphs.OrderBy(p => p.Seq);
		float seq = 0;
		if (index <= 0)
		{
			seq = dbParagraphs.First().Seq - TtmlDocument.Increment;
		}
		else if (index >= dbParagraphs.Count())
		{
			seq = dbParagraphs.Last().Seq + TtmlDocument.Increment;
		}
		else
		{
			var dbParaList = dbParagraphs.ToList();
			var prev = dbParaList[index - 1];
			var after = dbParaList[index];
			// When the gap to split is narrower than MinIncrement, Resequence runs first, and the
			// midpoint below reads prev.Seq and after.Seq as they stand after that call.
			if (after.Seq - prev.Seq < TtmlDocument.MinIncrement)
			{
				this._ttmlDocument.Resequence(dbParaList, index);
			}

			seq = (prev.Seq + after.Seq) / 2;
		}

		this._ttmlDocument.Paragraphs.Add(new Paragraph(seq, paragraph.XElement));
	}

	public PElementWrapper InsertParagraph(PElementWrapper previousParagraph, PElementWrapper paragraph)
	{
		// ix is the position of previousParagraph; the new paragraph takes slot ix + 1 in the
		// list, goes right after the p at ix in the div, and takes slot ix + 1 in Seq order.
		int ix = this._paragraphWrappers.FindIndex(p => p.Id == previousParagraph.Id);
		this._paragraphWrappers.Insert(ix + 1, paragraph);
		var paragraphElement = this._div.Elements(TtmlNamespaces.Ttml + "p").ElementAt(ix);
		paragraphElement.AddAfterSelf(paragraph.XElement);

		this.InsertDbParagraph(ix + 1, paragraph);
		return paragraph;
	}

	public void BatchInsertParagraphBefore(PElementWrapper beforeParagraph, IEnumerable<PElementWrapper> toInsert)
	{
		// startAt is the position of beforeParagraph; inserting each paragraph at startAt + ix,
		// and each element before the same p, keeps the batch in input order ahead of
		// beforeParagraph.
		int startAt = this._paragraphWrappers.FindIndex(p => p.Id == beforeParagraph.Id);
		XElement insertBefore = this._div.Elements(TtmlNamespaces.Ttml + "p").ElementAt(startAt);
		int ix = 0;
		foreach (PElementWrapper paragraph in toInsert)
		{
			this._paragraphWrappers.Insert(startAt + ix, paragraph);
			insertBefore.AddBeforeSelf(paragraph.XElement);
			ix++;
		}

		// The XML and the wrapper list are already changed at this point; only the Seq assignment
		// below needs a backing document.
		if (this._ttmlDocument == null) return;

		var dbParagraphs = this._ttmlDocument.Paragraphs.OrderBy(p => p.Seq);
		// toInsert is enumerated again here and in AddRange, so it has to yield the same
		// paragraphs on each pass.
		int count = toInsert.Count();
		float firstSeq = 0;
		float inc = TtmlDocument.Increment;
		if (startAt <= 0)
		{
			// first
			firstSeq = dbParagraphs.First().Seq - count * inc;
		}
		else if (startAt >= dbParagraphs.Count())
		{
			// last
			firstSeq = dbParagraphs.Last().Seq + inc;
		}
		else
		{
			var dbParaList = dbParagraphs.ToList();
			var prev = dbParaList[startAt - 1];
			var after = dbParaList[startAt];
			// The gap is split into count + 1 equal steps; if a step would be narrower than
			// MinIncrement, Resequence runs before the step is computed.
			if ((after.Seq - prev.Seq) / (count + 1) < TtmlDocument.MinIncrement)
			{
				// need to resequence
				this._ttmlDocument.Resequence(dbParaList, startAt);
			}

			// For example, prev.Seq 10, after.Seq 20 and four paragraphs give a step of 2 and Seq
			// values 12, 14, 16 and 18.
			inc = (after.Seq - prev.Seq) / (count + 1);
			firstSeq = prev.Seq + inc;
		}

		this._ttmlDocument.Paragraphs.AddRange(
			toInsert.Select((p, i) => new Paragraph(firstSeq + (i * inc), p.XElement)));
	}

	/// <summary>
	/// Inserts a paragraph into the model preserving chronological order.
	/// If the TTML has these chronological paragraphs:
	/// A
	/// C
	/// D
	/// 
	/// InserParagraphBefore(D, B) will result in:
	/// A
	/// C
	/// B
	/// D
	/// 
	/// This is the behavior for Split
	/// </summary>
	/// <param name="beforeParagraph"></param>
	/// <param name="paragraph"></param>
	/// <returns></returns>
	public PElementWrapper InsertParagraphBefore(PElementWrapper beforeParagraph, PElementWrapper paragraph)
	{
		// indexOfBefore is both the list slot and the Seq-order slot the new paragraph takes,
		// moving beforeParagraph down one place.
		int indexOfBefore = this._paragraphWrappers.FindIndex(p => p.Id == beforeParagraph.Id);
		this._paragraphWrappers.Insert(indexOfBefore, paragraph);
		var paragraphElement = this._div.Elements(TtmlNamespaces.Ttml + "p").ElementAt(indexOfBefore);
		paragraphElement.AddBeforeSelf(paragraph.XElement);

		this.InsertDbParagraph(indexOfBefore, paragraph);
		return paragraph;
	}

	/// <summary>
	/// Merges all of the content from ttmlToImport into this TtmlWrapper
	/// </summary>
	/// <param name="ttmlToImport"></param>
	public IEnumerable<ParagraphId> UpdateElements(TtmlWrapper ttmlToImport)
	{
		// Paragraphs are added first so their possibly renamed ids are known; the region and style
		// merges below then repoint only those imported paragraphs, leaving the document's own
		// paragraphs on their existing features.
		var updatedIds = this.AddParagraphRange(ttmlToImport.ParagraphWrappers);
		// Looked up once per paragraph below, so the lazily projected ids are collected once.
		var importedIds = updatedIds.ToHashSet();

		this.AddOrReplaceRegionsRange(ttmlToImport.Regions, false, importedIds);
		this.AddStyleRange(ttmlToImport.Styles, importedIds);
		this.AddAgentRange(ttmlToImport.Agents, false);

		// After the merge, paragraphs lacking a text alignment get one resolved from styles and
		// regions, paragraphs with inline position get regions of their own, and imported timings
		// are converted last.
		this.SetupAlign();
		this.DeanonymizeRegions();
		this.ConvertTimeBase(ttmlToImport, importedIds);

		return updatedIds;
	}

	/// <summary>
	/// Convert time base determined by timing model to media time base.
	/// </summary>
	/// <param name="ttmlToImport">imported TTML element.</param>
	/// <param name="importedIds">the imported paragraphs, the only ones converted.</param>
	private void ConvertTimeBase(TtmlWrapper ttmlToImport, IEnumerable<ParagraphId> importedIds)
	{
		// The keys are attribute local names in the ttp namespace, read from the imported tt and
		// written onto this one.
		const string keyTimeBase = "timeBase";
		const string keyFrameRate = "frameRate";
		const string keyFrameRateMultiplier = "frameRateMultiplier";
		const string keyDropMode = "dropMode";

		// Prepare parameters for converting time base model.
		var timeBase = ttmlToImport._tt.Attribute(TtmlNamespaces.Ttp + keyTimeBase);

		// Update TTML editor's time base
		if (timeBase == null || timeBase.Value != "smpte")
		{
			return;
		}

		// Only an imported smpte time base gets past the check above; the imported frame rate and
		// multiplier are then copied onto this tt even when no conversion follows, and a missing
		// one removes the local attribute, since SetAttributeValue with null removes it.
		var frameRate = ttmlToImport._tt.Attribute(TtmlNamespaces.Ttp + keyFrameRate);
		this._tt.SetAttributeValue(TtmlNamespaces.Ttp + keyFrameRate, frameRate?.Value);

		var multiplier = ttmlToImport._tt.Attribute(TtmlNamespaces.Ttp + keyFrameRateMultiplier);
		this._tt.SetAttributeValue(TtmlNamespaces.Ttp + keyFrameRateMultiplier, multiplier?.Value);

		// Either frame rate or frame multiplier is missing, no conversion.
		if (frameRate == null || multiplier == null)
		{
			this.UpdateDbTt();
			return;
		}

		float frameRatePerSecond = 1;
		float frameRateMultiplierNumerator = 1;
		float frameRateMultiplierDenominator = 1;
		float.TryParse(frameRate.Value, out frameRatePerSecond);
		string[] multipliers = multiplier.Value.Split(" ");
		float.TryParse(multipliers[0], out frameRateMultiplierNumerator);
		float.TryParse(multipliers[1], out frameRateMultiplierDenominator);
		// A multiplier whose two parts are equal, such as "1 1", leaves the rate unchanged, so
		// times are kept and only the tt row is written.
		if (frameRateMultiplierNumerator == frameRateMultiplierDenominator)
		{
			// Skip conversion if same frame rate.
			this.UpdateDbTt();
			return;
		}

		// frameRate 30 with multiplier "1000 1001" gives 30 × 1000 / 1001 ≈ 29.97 frames per
		// second.
		frameRatePerSecond *= (frameRateMultiplierNumerator / frameRateMultiplierDenominator);

		// Prepare parameters for solving drop frame.
		bool dropMode = false;
		var dropModeProperty = ttmlToImport._tt.Attribute(TtmlNamespaces.Ttp + keyDropMode);
		dropMode = dropModeProperty != null && dropModeProperty.Value == "dropNTSC";
		// In dropNTSC mode at about 29.97 or 59.94 frames per second the times are kept
		// unconverted.
		if (dropMode)
		{
			// The float product is a little off these constants, so it is compared within a
			// thousandth of a frame a second.
			if (Math.Abs(frameRatePerSecond - 29.97002997002997) < 0.001 ||
			    Math.Abs(frameRatePerSecond - 59.94005994005994) < 0.001)
			{
				// Skip conversion if drop frame mode on 30FPS and 60FPS.
				this.UpdateDbTt();
				return;
			}
		}

		// Update timing in the TTML.
		foreach (PElementWrapper paragraphWrapper in this.ParagraphWrappers.Where(p => importedIds.Contains(p.Id)))
		{
			// Times are scaled by denominator over numerator: with "1000 1001" a Begin of 10
			// becomes 10 × 1001 / 1000 = 10.01; only imported paragraphs are scaled and each row
			// is rewritten.
			paragraphWrapper.Begin = (paragraphWrapper.Begin * frameRateMultiplierDenominator / frameRateMultiplierNumerator);
			paragraphWrapper.End = (paragraphWrapper.End * frameRateMultiplierDenominator / frameRateMultiplierNumerator);
			this.UpdateDbParagraph(paragraphWrapper.Id, paragraphWrapper.XElement.ToXString());
		}

		// The time base is switched to media only on this path; the early returns leave it as it
		// was.
		this._tt.SetAttributeValue(TtmlNamespaces.Ttp + keyTimeBase, "media");

		this.UpdateDbTt();
	}

	/// <summary>
	/// Deanonymize the regions of the merged paragraphs so that they don't override
	/// the original paragraph regions.
	/// </summary>
	private void DeanonymizeRegions()
	{
		// Set when a region is added, so the layout row is written once after the loop.
		bool updateLayout = false;
		// Every paragraph is visited, not only imported ones; any paragraph with its own
		// tts:origin or tts:extent is moved to a region carrying that position.
		foreach (var paragraphWrapper in this.ParagraphWrappers)
		{
			var origin = paragraphWrapper.XElement.Attribute(TtmlNamespaces.Tts + "origin");
			var extent = paragraphWrapper.XElement.Attribute(TtmlNamespaces.Tts + "extent");
			if (origin == null && extent == null)
			{
				continue;
			}

			// A region id not present in the layout, as in a document with no layout, gives a region
			// of the paragraph's own position alone.
			var referenced = this.Regions.FirstOrDefault(r => r.Attribute(TtmlNamespaces.Xml + "id")?.Value == paragraphWrapper.Region)
			                 ?? new XElement(TtmlNamespaces.Ttml + "region");
			// The new name appends the position with spaces turned into underscores and percent
			// signs into p: region Bottom with origin "10% 80%" and extent "80% 10%" becomes
			// Bottom_10p_80p_80p_10p.
			string newRegionName = paragraphWrapper.Region;
			if (origin != null)
			{
				newRegionName += "_" + origin.Value.Replace(' ', '_').Replace('%', 'p');
			}

			if (extent != null)
			{
				newRegionName += "_" + extent.Value.Replace(' ', '_').Replace('%', 'p');
			}

			var newRegionElement =
				this.Regions.FirstOrDefault(r => r.Attribute(TtmlNamespaces.Xml + "id")?.Value == newRegionName);
			// A region with the derived name is reused when present, so paragraphs at the same
			// position in the same base region share one region.
			if (newRegionElement == null)
			{
				// The new region copies the referenced region's attributes and children, then
				// takes the paragraph's origin and extent plus fixed overflow and wrapOption
				// values.
				newRegionElement = new XElement(referenced);
				newRegionElement.SetAttributeValue(TtmlNamespaces.Xml + "id", newRegionName);
				if (origin != null)
				{
					newRegionElement.SetAttributeValue(TtmlNamespaces.Tts + "origin", origin.Value);
				}

				if (extent != null)
				{
					newRegionElement.SetAttributeValue(TtmlNamespaces.Tts + "extent", extent.Value);
				}

				newRegionElement.SetAttributeValue(TtmlNamespaces.Tts + "overflow", "visible");
				newRegionElement.SetAttributeValue(TtmlNamespaces.Tts + "wrapOption", "noWrap");
				this.Layout.Add(newRegionElement);
				updateLayout = true;
			}

			// Once the region carries the position, the paragraph's inline origin and extent are
			// dropped and its row is rewritten.
			paragraphWrapper.Region = newRegionName;
			paragraphWrapper.XElement.Attribute(TtmlNamespaces.Tts + "origin")?.Remove();
			paragraphWrapper.XElement.Attribute(TtmlNamespaces.Tts + "extent")?.Remove();
			this.UpdateDbParagraph(paragraphWrapper.Id, paragraphWrapper.XElement.ToXString());
		}

		// at the end do one update if needed
		if (updateLayout)
		{
			this.UpdateDbLayout();
		}
	}

	/// <summary>
	/// Normalizes each wrapper's element in place, and replaces the div child at the same position
	/// with it.
	/// </summary>
	public void Normalize()
	{
		// Looks up each wrapper's index by Id and replaces the p at that index in the div with the
		// wrapper's normalized element.
		foreach (var pw in this._paragraphWrappers)
		{
			int ix = this._paragraphWrappers.FindIndex(p => p.Id == pw.Id);
			TTMLFormatting.Normalize(pw.XElement, retainEmptyElements: true);
			XElement p = this._div.Elements(TtmlNamespaces.Ttml + "p").ElementAt(ix);
			p.ReplaceWith(pw.XElement);
		}
	}

	/// <summary>
	/// Normalizes a copy, so the caller's element, such as one still inside an imported document,
	/// is not changed.
	/// </summary>
	private XElement NormalizeParagraph(XElement p)
	{
		XElement element = new XElement(p);
		TTMLFormatting.Normalize(element, retainEmptyElements: true);
		return element;
	}

	/// <summary>
	/// Merges the paragraphs while maintaining chronological order needed for searching
	/// </summary>
	/// <param name="newParagraphs"></param>
	public IEnumerable<ParagraphId> AddParagraphRange(IEnumerable<PElementWrapper> newParagraphs)
	{
		// Imported paragraphs are wrapped around normalized copies, leaving the source document's
		// wrappers and elements untouched.
		PElementWrapper[] newWrappers =
			newParagraphs.Select(p => new PElementWrapper(this.NormalizeParagraph(p.XElement))).ToArray();
		HashSet<ParagraphId> existingIds = new HashSet<ParagraphId>(this._paragraphWrappers.Select(p => p.Id));

		// An imported id that is already used here gets ParagraphId.New(); ids are checked only
		// against paragraphs present before this call, not against each other.
		foreach (PElementWrapper paragraph in newWrappers)
		{
			if (existingIds.Contains(paragraph.Id))
			{
				paragraph.Id = ParagraphId.New();
			}
		}

		// The batch is appended after the existing paragraphs in the list, in the div and in Seq
		// order.
		this._paragraphWrappers.AddRange(newWrappers);
		this._div.Add(newWrappers.Select(p => p.XElement));

		this.AddDbParagraphs(newWrappers);

		return newWrappers.Select(p => p.Id);
	}

	/// <summary>
	/// Ensures the <c>xmlns:ttm</c> declaration is present on the <c>tt</c> element.
	/// </summary>
	public void EnsureTtmNamespace()
	{
		this.EnsureNamespace("ttm", TtmlNamespaces.Ttm);
	}

	public void EnsureNamespace(string prefix, XNamespace ns)
	{
		// GetPrefixOfNamespace looks at the declarations in scope on tt; the declaration is added
		// and the tt row persisted only when no prefix is bound to ns yet.
		if (this._tt.GetPrefixOfNamespace(ns) != null) return;
		this._tt.SetAttributeValue(XNamespace.Xmlns + prefix, ns.NamespaceName);
		this.UpdateDbTt();
	}

	private XElement GetOrCreateMetadata()
	{
		// Metadata is created once and placed as the first child of head, ahead of styling and
		// layout.
		if (this._metadata != null) return this._metadata;
		this._metadata = new XElement(TtmlNamespaces.Ttml + "metadata");
		this.GetOrCreateHead().AddFirst(this._metadata);
		return this._metadata;
	}

	private XElement GetOrCreateHead()
	{
		// A new head is placed first in tt, ahead of body.
		if (this._head == null)
		{
			this._head = new XElement(TtmlNamespaces.Ttml + "head");
			this._tt.AddFirst(this._head);
		}

		return this._head;
	}

	/// <summary>
	/// The styling and layout elements, created when missing for the members that add to them:
	/// styling before layout, layout last in head, so metadata stays first.
	/// </summary>
	private XElement Styling => this._styling ??= this.AddToHead("styling", this._layout);

	private XElement Layout => this._layout ??= this.AddToHead("layout", null);

	/// <summary>
	/// The element goes right before `before` when one is given, else at the end of head; Styling
	/// passes the layout element so styling stays ahead of layout.
	/// </summary>
	private XElement AddToHead(string name, XElement? before)
	{
		XElement element = new XElement(TtmlNamespaces.Ttml + name);
		if (before != null) before.AddBeforeSelf(element);
		else this.GetOrCreateHead().Add(element);
		return element;
	}

	/// <summary>
	/// Sets the document's speaker change marker template. An empty value removes the marker, falling back
	/// to the default display style. Returns true when the document changed.
	/// </summary>
	public bool SetSpeakerChangeMarkerFormat(string? template)
	{
		// Null and empty count as the same value, so clearing an unset marker returns false
		// without creating metadata.
		if ((this.SpeakerChangeMarkerFormat ?? string.Empty) == (template ?? string.Empty)) return false;

		XElement metadata = this.GetOrCreateMetadata();
		if (string.IsNullOrEmpty(template))
		{
			metadata.Attribute(MarkerFormatAttribute)?.Remove();
		}
		else
		{
			this.EnsureNamespace("tele", TtmlNamespaces.Obratia);
			metadata.SetAttributeValue(MarkerFormatAttribute, template);
		}

		this.UpdateDbMetadata();
		return true;
	}

	/// <summary>
	/// Adds the agent into metadata, or updates its type when it is already present. Creates metadata as
	/// well as the ttm namespace when missing.
	/// </summary>
	public XElement? AddOrUpdateAgent(string id, string? name, string type = "person", string? color = null)
	{
		// An empty id adds nothing and returns null; otherwise the ttm namespace and metadata
		// exist by the time the agent is added.
		if (string.IsNullOrEmpty(id)) return null;

		this.EnsureTtmNamespace();

		XElement metadata = this.GetOrCreateMetadata();
		XElement? agent =
			this.Agents.FirstOrDefault(a => a.Attribute(TtmlNamespaces.Xml + "id")?.Value == id);
		if (agent == null)
		{
			agent = new XElement(TtmlNamespaces.Ttm + "agent",
				new XAttribute(TtmlNamespaces.Xml + "id", id),
				new XAttribute("type", type));
			// A new agent gets xml:id and type; an existing one only has its type overwritten,
			// keeping its name, color and other attributes.
			metadata.Add(agent);
		}
		else
		{
			agent.SetAttributeValue("type", type);
		}

		// A name is only added when the agent has none yet.
		XElement? nameElement = agent.Element(TtmlNamespaces.Ttm + "name");
		if (nameElement == null && !string.IsNullOrEmpty(name))
		{
			agent.Add(new XElement(TtmlNamespaces.Ttm + "name", new XAttribute("type", "full"), new XText(name)));
		}

		// Only stamp a color onto the agent when the caller asked for one.
		if (!string.IsNullOrEmpty(color))
		{
			agent.SetAttributeValue(TtmlNamespaces.Tts + "color", color);
		}

		this.UpdateDbMetadata();
		return agent;
	}

	/// <summary>
	/// Merges agents (e.g. speaker definitions imported from another ttml document) into metadata, skipping
	/// agents that are already present by identifier. When <paramref name="updateColors"/> is set, an agent
	/// already present is given the imported agent's color - this is how imported colors are applied to the
	/// document without duplicating speakers.
	/// </summary>
	public void AddAgentRange(IEnumerable<XElement>? agents, bool updateColors = false)
	{
		// Agents without xml:id are dropped before anything is created, so an input with none of
		// them changes nothing.
		XElement[]? incoming = agents?.Where(a => a.Attribute(TtmlNamespaces.Xml + "id") != null)
			.ToArray();
		if (incoming == null || incoming.Length == 0) return;

		this.EnsureTtmNamespace();

		XElement metadata = this.GetOrCreateMetadata();
		HashSet<string?> existingIds =
			new HashSet<string?>(this.Agents.Select(a => (string?)a.Attribute(TtmlNamespaces.Xml + "id")));
		bool updated = false;
		foreach (XElement agent in incoming)
		{
			string id = agent.Attribute(TtmlNamespaces.Xml + "id")!.Value;
			// HashSet.Add returns false for an id already present, including one added earlier in
			// this loop, so a repeated incoming id is handled as an existing agent.
			if (!existingIds.Add(id))
			{
				if (!updateColors) continue;
				updated |= this.SetAgentColor(id, (string?)agent.Attribute(TtmlNamespaces.Tts + "color"));
				updated |= this.TakeProfile(id, agent);
				continue;
			}

			// A copy is added, so the caller's element stays in its own tree.
			metadata.Add(new XElement(agent));
			updated = true;
		}

		// Metadata is persisted once, and only when some agent was added or changed.
		if (updated) this.UpdateDbMetadata();
	}

	/// <summary>
	/// The agent element with the given identifier, or null when not present.
	/// </summary>
	public XElement? Agent(string? id)
	{
		return string.IsNullOrEmpty(id)
			? null
			: this.Agents.FirstOrDefault(a => a.Attribute(TtmlNamespaces.Xml + "id")?.Value == id);
	}

	/// <summary>
	/// The speaker identifier's human display name (its ttm:name other-name), falling back to the identifier.
	/// </summary>
	public string? AgentName(string? id)
	{
		// Reads the first ttm:name child's text; with no name, or an empty one, the id itself is
		// returned, so an unknown id also comes back unchanged.
		string? name = this.Agent(id)?.Element(TtmlNamespaces.Ttm + "name")?.Value;
		return string.IsNullOrEmpty(name) ? id : name;
	}

	/// <summary>
	/// The agent identifier's cached color, null when the agent is unknown or carries none.
	/// </summary>
	public string? AgentColor(string? id)
	{
		return (string?)this.Agent(id)?.Attribute(TtmlNamespaces.Tts + "color");
	}

	/// <summary>
	/// The speaker's voice profile id, null when it holds no profile.
	/// </summary>
	public string? AgentProfileId(string? id)
	{
		return (string?)this.Agent(id)?.Attribute(SpeakerAgents.ProfileAttribute);
	}

	/// <summary>
	/// The document's voice profiles, keyed by profile id, each holding the speaker it identifies.
	/// </summary>
	public IReadOnlyDictionary<string, string> ProfileAgents()
	{
		// Profile ids compare without regard to case; when two agents hold the same profile,
		// TryAdd keeps the first in metadata order.
		Dictionary<string, string> profiles = new(StringComparer.OrdinalIgnoreCase);
		foreach (XElement agent in this.Agents)
		{
			string? speaker = (string?)agent.Attribute(TtmlNamespaces.Xml + "id");
			string? profileId = (string?)agent.Attribute(SpeakerAgents.ProfileAttribute);
			if (!string.IsNullOrEmpty(speaker) && !string.IsNullOrEmpty(profileId))
			{
				profiles.TryAdd(profileId, speaker);
			}
		}

		return profiles;
	}

	/// <summary>
	/// Links the speaker identifier to a voice profile (clears the link when the profile id is empty).
	/// Returns false when unchanged.
	/// </summary>
	public bool SetAgentProfile(string? id, string? profileId, double? score = null)
	{
		XElement? agent = this.Agent(id);
		if (agent == null) return false;

		string? currentProfile = (string?)agent.Attribute(SpeakerAgents.ProfileAttribute);
		string? currentScore = (string?)agent.Attribute(SpeakerAgents.ProfileScoreAttribute);
		// A score is kept only together with a profile, written with up to three decimals in the
		// invariant culture, so 0.87654 becomes "0.877".
		string? newScore = string.IsNullOrEmpty(profileId) || score == null
			? null
			: score.Value.ToString("0.###", CultureInfo.InvariantCulture);
		// Unchanged when both the profile, with null and empty alike, and the formatted score
		// match what is stored.
		if ((currentProfile ?? string.Empty) == (profileId ?? string.Empty) && currentScore == newScore)
			return false;

		if (!string.IsNullOrEmpty(profileId))
		{
			this.EnsureNamespace("tele", TtmlNamespaces.Obratia);
		}

		// An empty profile id removes both the profile and the score attribute, since
		// SetAttributeValue with null removes an attribute.
		agent.SetAttributeValue(SpeakerAgents.ProfileAttribute,
			string.IsNullOrEmpty(profileId) ? null : profileId);
		agent.SetAttributeValue(SpeakerAgents.ProfileScoreAttribute, newScore);

		this.UpdateDbMetadata();
		return true;
	}

	/// <summary>
	/// Renames the speaker identifier by replacing its ttm:name other-name. Returns false on an unknown
	/// agent or a no-op rename.
	/// </summary>
	public bool RenameAgent(string? id, string? name)
	{
		XElement? agent = this.Agent(id);
		// AgentName falls back to the id, so naming a nameless agent after its own id changes
		// nothing; blank names are refused.
		if (agent == null || string.IsNullOrWhiteSpace(name) || this.AgentName(id) == name) return false;

		XElement? nameElement = agent.Element(TtmlNamespaces.Ttm + "name");
		if (nameElement == null)
		{
			agent.Add(new XElement(TtmlNamespaces.Ttm + "name", new XAttribute("type", "full"), new XText(name)));
		}
		else
		{
			// The existing name element keeps its attributes and only its text is replaced.
			nameElement.ReplaceNodes(new XText(name));
		}

		this.UpdateDbMetadata();
		return true;
	}

	/// <summary>
	/// Removes the speaker identifier from metadata. Returns false when it doesn't exist. Removing an
	/// identifier that still referenced by paragraphs is the caller's decision.
	/// </summary>
	public bool RemoveAgent(string? id)
	{
		// Paragraph references to the id are left in place.
		XElement? agent = this.Agent(id);
		if (agent == null) return false;

		agent.Remove();
		this.UpdateDbMetadata();
		return true;
	}

	/// <summary>
	/// The ids of all agents except the unused anonymous speakers.
	/// </summary>
	public IReadOnlyCollection<string> ClaimedSpeakerIds()
	{
		// Ids come back in metadata order; agents without an id are left out.
		HashSet<string> free = new HashSet<string>(
			this.UnusedAnonymousAgents().Select(a => a.Attribute(TtmlNamespaces.Xml + "id")!.Value));
		return this.Agents
			.Select(a => a.Attribute(TtmlNamespaces.Xml + "id")?.Value)
			.Where(id => !string.IsNullOrEmpty(id) && !free.Contains(id!))
			.Cast<string>()
			.ToList();
	}

	public IReadOnlyList<string> PruneUnusedAnonymousAgents()
	{
		List<string> pruned = new();
		// UnusedAnonymousAgents lazily walks the metadata children, so it is materialized before
		// any agent is removed.
		foreach (XElement agent in this.UnusedAnonymousAgents().ToList())
		{
			pruned.Add(agent.Attribute(TtmlNamespaces.Xml + "id")!.Value);
			agent.Remove();
		}

		if (pruned.Count > 0)
		{
			this.UpdateDbMetadata();
		}

		return pruned;
	}

	/// <summary>
	/// An agent qualifies only when it has an id, no paragraph references it,
	/// SpeakerAgents.IsEngineSpeakerId accepts the id, and its name is missing, empty or equal to
	/// the id.
	/// </summary>
	private IEnumerable<XElement> UnusedAnonymousAgents()
	{
		HashSet<string> referenced = new HashSet<string>(
			this._paragraphWrappers.SelectMany(p => SpeakerAgents.ReferencedAgents(p.XElement)));

		foreach (XElement agent in this.Agents)
		{
			string? id = (string?)agent.Attribute(TtmlNamespaces.Xml + "id");
			if (string.IsNullOrEmpty(id) || referenced.Contains(id) ||
			    !SpeakerAgents.IsEngineSpeakerId(id))
			{
				continue;
			}

			// Only agents without a real name get pruned.
			string? name = agent.Element(TtmlNamespaces.Ttm + "name")?.Value;
			if (string.IsNullOrEmpty(name) || name == id)
			{
				yield return agent;
			}
		}
	}

	/// <summary>
	/// Unlike SetAgentColor, an empty color removes the attribute, and metadata is persisted here.
	/// </summary>
	public bool SetAgentColorValue(string? id, string? color)
	{
		XElement? agent = this.Agent(id);
		if (agent == null) return false;

		XAttribute? colorAttribute = agent.Attribute(TtmlNamespaces.Tts + "color");
		if ((colorAttribute?.Value ?? string.Empty) == (color ?? string.Empty)) return false;

		if (string.IsNullOrEmpty(color))
		{
			colorAttribute?.Remove();
		}
		else
		{
			agent.SetAttributeValue(TtmlNamespaces.Tts + "color", color);
		}

		this.UpdateDbMetadata();
		return true;
	}

	/// <summary>
	/// Persists one paragraph element back into the backing document.
	/// </summary>
	public void SaveParagraph(ParagraphId id, XElement element)
	{
		// Only the row is written; the wrapper list and the div are not touched.
		this.UpdateDbParagraph(id, element.ToXString());
	}

	/// <summary>
	/// Copies the incoming agent's voice profile onto an existing agent, and its real name over a name that
	/// is only a placeholder (the agent id).
	/// </summary>
	private bool TakeProfile(string id, XElement incoming)
	{
		// Does nothing unless the incoming agent carries a profile; the profile and score are then
		// copied together when either differs.
		string? profile = (string?)incoming.Attribute(SpeakerAgents.ProfileAttribute);
		if (string.IsNullOrEmpty(profile)) return false;

		XElement? agent = this.Agent(id);
		if (agent == null) return false;

		bool updated = false;
		if ((string?)agent.Attribute(SpeakerAgents.ProfileAttribute) != profile ||
		    (string?)agent.Attribute(SpeakerAgents.ProfileScoreAttribute) !=
		    (string?)incoming.Attribute(SpeakerAgents.ProfileScoreAttribute))
		{
			agent.SetAttributeValue(SpeakerAgents.ProfileAttribute, profile);
			agent.SetAttributeValue(SpeakerAgents.ProfileScoreAttribute,
				(string?)incoming.Attribute(SpeakerAgents.ProfileScoreAttribute));
			updated = true;
		}

		XElement? nameElement = agent.Element(TtmlNamespaces.Ttm + "name");
		string? newName = (string?)incoming.Element(TtmlNamespaces.Ttm + "name");
		// A name counts as a placeholder when it is missing, empty or equal to the id; only then
		// is it replaced, and only by a non-blank incoming name other than the id.
		bool isPlaceholder = nameElement == null ||
		                     string.IsNullOrEmpty(nameElement.Value) || nameElement.Value == id;
		if (isPlaceholder && !string.IsNullOrWhiteSpace(newName) && newName != id)
		{
			if (nameElement == null)
			{
				agent.Add(new XElement(TtmlNamespaces.Ttm + "name",
					new XAttribute("type", "full"), new XText(newName)));
			}
			else
			{
				nameElement.ReplaceNodes(new XText(newName));
			}

			updated = true;
		}

		// Reports whether anything changed; AddAgentRange persists metadata once for all agents.
		return updated;
	}

	/// <summary>
	/// Sets the color on an existing agent (by id) only when its current color differs. Returns true if the
	/// color was changed.
	/// </summary>
	private bool SetAgentColor(string id, string? color)
	{
		// An empty incoming color never clears an existing one here, and nothing is persisted;
		// AddAgentRange does that after its loop.
		if (string.IsNullOrEmpty(color)) return false;

		XElement? existing =
			this.Agents.FirstOrDefault(a => a.Attribute(TtmlNamespaces.Xml + "id")?.Value == id);
		if (existing == null) return false;

		if (existing.Attribute(TtmlNamespaces.Tts + "color")?.Value == color) return false;
		existing.SetAttributeValue(TtmlNamespaces.Tts + "color", color);
		return true;
	}

	private void UpdateDbMetadata()
	{
		// Without a backing document or a metadata element there is nothing to write.
		if (this._ttmlDocument == null || this._metadata == null) return;
		this._ttmlDocument.Metadata = this._metadata.ToXString();
	}

	public void AddStyleRange(IEnumerable<XElement> docStyles, IEnumerable<ParagraphId>? importedParagraphIds = null)
	{
		// A lazy query over the live styles; MergeFeatures enumerates it before the imported
		// styles are added, so it sees only the styles already here.
		IEnumerable<string?> existingIds = this.Styles.Select(p => p.Attribute(TtmlNamespaces.Xml + "id")?.Value);
		XElement[] clonedStyles = docStyles.Select(p => new XElement(p)).ToArray();
		IEnumerable<XElement> clonedItems = clonedStyles.ToList();
		// For styles MergeFeatures only renames clashing ids and repoints imported paragraphs; its
		// equality test and dropping apply to regions only.
		this.MergeFeatures(existingIds, ref clonedItems, "Style", importedParagraphIds);

		// Styling is created on first use if the document has none, then the styling row is
		// rewritten.
		this.Styling.Add(clonedItems.Select(p => p));

		this.UpdateDbStyling();
	}

	private string SearchStyle(string id)
	{
		// Returns the style's tts:textAlign, or follows its style attribute, whose whole value is
		// taken as one id, to the next style; a chain where no style sets textAlign gives the
		// empty string.
		var style = this.Styles.FirstOrDefault(p => p.Attribute(TtmlNamespaces.Xml + "id").Value.Equals(id));
		if (style == null)
		{
			return string.Empty;
		}

		var textAlign = style.Attribute(TtmlNamespaces.Tts + "textAlign");
		if (textAlign != null)
		{
			return textAlign.Value;
		}

		var styleAttr = style.Attribute("style");
		if (styleAttr != null && !string.IsNullOrEmpty(styleAttr.Value))
		{
			return this.SearchStyle(styleAttr.Value);
		}

		return string.Empty;
	}

	private string SearchRegion(string id)
	{
		// A region's own tts:textAlign wins; otherwise the style named by its style attribute is
		// searched through SearchStyle.
		var region = this.Regions.FirstOrDefault(r => r.Attribute(TtmlNamespaces.Xml + "id").Value.Equals(id));
		if (region == null)
		{
			return string.Empty;
		}

		var textAlign = region.Attribute(TtmlNamespaces.Tts + "textAlign");
		if (textAlign != null)
		{
			return textAlign.Value;
		}

		var styleAttr = region.Attribute("style");
		if (styleAttr != null && !string.IsNullOrEmpty(styleAttr.Value))
		{
			return this.SearchStyle(styleAttr.Value);
		}

		return string.Empty;
	}

	public void SetupAlign()
	{
		// Only paragraphs whose TextAlign is null change; the first non-empty value from the
		// paragraph's style, its region, the div's style and the body's style is used, and start
		// when all are empty.
		var unknowns = this._paragraphWrappers.FindAll(p => p.TextAlign == null);
		foreach (var paragraph in unknowns)
		{
			string alignmentValue = string.Empty;
			if (!string.IsNullOrEmpty(paragraph.Style))
			{
				// For example, a paragraph with no style in a region whose style attribute names a
				// style with tts:textAlign center gets center.
				alignmentValue = this.SearchStyle(paragraph.Style);
			}

			if (string.IsNullOrEmpty(alignmentValue) && !string.IsNullOrEmpty(paragraph.Region))
			{
				alignmentValue = this.SearchRegion(paragraph.Region);
			}

			if (string.IsNullOrEmpty(alignmentValue))
			{
				var divStyleAttr = this._div.Attribute("style");
				if (divStyleAttr != null && !string.IsNullOrEmpty(divStyleAttr.Value))
				{
					alignmentValue = this.SearchStyle(divStyleAttr.Value);
				}
			}

			if (string.IsNullOrEmpty(alignmentValue))
			{
				var bodyStyleAttr = this._body.Attribute("style");
				if (bodyStyleAttr != null && !string.IsNullOrEmpty(bodyStyleAttr.Value))
				{
					alignmentValue = this.SearchStyle(bodyStyleAttr.Value);
				}
			}

			if (string.IsNullOrEmpty(alignmentValue))
			{
				alignmentValue = "start";
			}

			paragraph.TextAlign = alignmentValue;
		}

		// update DB
		foreach (var pw in unknowns)
		{
			// Rows are written in a second pass through UpdateParagraph, which also normalizes
			// each element and reseats it in the div.
			this.UpdateParagraph(pw);
		}
	}

	/// <summary>
	/// Attributes of newTt are added or overwritten; attributes only on this tt are kept.
	/// </summary>
	public void UpdateTtAttributes(XElement newTt)
	{
		foreach (var attribute in newTt.Attributes())
		{
			this._tt.SetAttributeValue(attribute.Name, attribute.Value);
		}

		this.UpdateDbTt();
	}

	private void UpdateDbTt()
	{
		// Only the tt start tag with its attributes is stored; head contents and paragraphs are
		// persisted separately through Metadata, Styling, Layout and the paragraph rows.
		if (this._ttmlDocument == null) return;
		XElement tt = new XElement(TtmlNamespaces.Ttml + "tt");
		tt.Add(this._tt.Attributes());
		this._ttmlDocument.Tt = tt.ToXString();
	}

	private void UpdateDbLayout()
	{
		if (this._ttmlDocument == null) return;
		this._ttmlDocument.Layout = this._layout.ToXString();
	}

	private void UpdateDbStyling()
	{
		if (this._ttmlDocument == null) return;
		this._ttmlDocument.Styling = this._styling.ToXString();
	}

	public void AddOrReplaceRegionsRange(IEnumerable<XElement> docRegions, bool replaceExisting = false, IEnumerable<ParagraphId>? importedParagraphIds = null)
	{
		IEnumerable<string?> existingIds = this.Regions.Select(p => p.Attribute(TtmlNamespaces.Xml + "id")?.Value);
		XElement[] clonedRegions = docRegions.Select(p => new XElement(p)).ToArray();
		IEnumerable<XElement> clonedItems = clonedRegions.ToList();
		// With replaceExisting every current region is swapped for copies of docRegions, and no
		// paragraph's region reference is changed.
		if (replaceExisting)
		{
			this.Layout.ReplaceAll(clonedItems);
			this.UpdateDbLayout();
		}
		else
		{
			// Otherwise the copies go through MergeFeatures, which can drop imported regions equal
			// to existing ones and repoint imported paragraphs, before the rest are appended.
			this.MergeFeatures(existingIds, ref clonedItems, "Region", importedParagraphIds);

			this.Layout.Add(clonedItems.Select(p => p));

			this.UpdateDbLayout();
		}
	}

	private XElement CreateDefaultRegion(string name)
	{
		// Builds the standard box with origin 10% 10% and extent 80% 80% and appends it to the
		// layout as a side effect; Bottom aligns content after, Center center, and any other name
		// before.
		XElement xElement = new XElement(TtmlNamespaces.Ttml + "region");
		xElement.SetAttributeValue(TtmlNamespaces.Xml + "id", name);
		xElement.SetAttributeValue(TtmlNamespaces.Tts + "origin", "10.00% 10.00%");
		xElement.SetAttributeValue(TtmlNamespaces.Tts + "extent", "80.00% 80.00%");
		string displayAlign;
		switch (name)
		{
			case "Bottom":
				displayAlign = "after";
				break;
			case "Center":
				displayAlign = "center";
				break;
			default:
				displayAlign = "before";
				break;
		}

		xElement.SetAttributeValue(TtmlNamespaces.Tts + "displayAlign", displayAlign);
		this.Layout.Add(xElement);
		return xElement;
	}

	public void MapRegionsToDefaults()
	{
		List<PElementWrapper> updates = new List<PElementWrapper>();
		List<string> ids = new List<string>(new string[] { "Bottom", "Center", "Top" });
		Dictionary<string, XElement> DefaultRegionElements = new Dictionary<string, XElement>();
		// Each of Bottom, Center and Top gets a default region appended to the layout; when
		// TtmlWrapperHelper.RegionEquals accepts an existing region with that id, the existing one
		// is kept and the new one discarded.
		foreach (var id in ids)
		{
			XElement existingRegion = this.Regions.FirstOrDefault(p => p.Attribute(TtmlNamespaces.Xml + "id").Value == id);
			XElement defaultRegionElement = this.CreateDefaultRegion(id);
			// A region already using the id keeps it when it equals the default; otherwise it comes
			// first in the layout and is renamed out of the way below.
			if (TtmlWrapperHelper.RegionEquals(defaultRegionElement, existingRegion))
			{
				defaultRegionElement.Remove();
				defaultRegionElement = existingRegion;
			}

			DefaultRegionElements.Add(id, defaultRegionElement);
		}

		// The snapshot includes the default regions just appended after the older ones, so the
		// loop also meets them, and by then the first region with a default id is the default
		// itself.
		List<XElement> originalRegions = this.Regions.ToList();
		bool updateLayout = false;
		foreach (var originalRegion in originalRegions)
		{
			string originalRegionId = originalRegion.Attribute(TtmlNamespaces.Xml + "id").Value;
			// An older region using a default id but differing from the default is renamed through
			// FindNewId, such as Bottom to Bottom_1, and paragraphs that used it follow the new
			// id.
			if (ids.Contains(originalRegionId))
			{
				var existingRegion = this.Regions.FirstOrDefault(p => p.Attribute(TtmlNamespaces.Xml + "id").Value == originalRegionId);
				var defaultRegion = DefaultRegionElements[originalRegionId];
				if (existingRegion != null && defaultRegion != null && !TtmlWrapperHelper.RegionEquals(defaultRegion, existingRegion))
				{
					string newId = FindNewId(ids, originalRegions, originalRegionId);
					foreach (var paragraph in this._paragraphWrappers.Where(p => p.Region.Equals(originalRegionId)))
					{
						paragraph.Region = newId;
						updates.Add(paragraph);
					}

					existingRegion.Attribute(TtmlNamespaces.Xml + "id").Value = newId;
					updateLayout = true;
				}
			}
			else
			{
				// Any other region equal to a default is removed, and its paragraphs are pointed
				// at the default id both on the raw p elements and on the wrappers.
				foreach (var defaultRegion in DefaultRegionElements)
				{
					if (TtmlWrapperHelper.RegionEquals(originalRegion, defaultRegion.Value))
					{
						var paragraphs = this.Paragraphs
							.Where(p => p.Attribute("region")?.Value == originalRegionId).ToList();
						foreach (var paragraph in paragraphs)
						{
							paragraph.SetAttributeValue("region", defaultRegion.Key);
						}

						foreach (var paragraphWrapper in this._paragraphWrappers.Where(p => p.Region == originalRegionId))
						{
							paragraphWrapper.Region = defaultRegion.Key;
							updates.Add(paragraphWrapper);
						}

						this._layout.Elements().Where(p => p.Attribute(TtmlNamespaces.Xml + "id").Value == originalRegionId).Remove();
						updateLayout = true;
						break;
					}
				}
			}
		}

		// Paragraph rows and the layout row, including the default regions added in the first
		// loop, are written only when a region was renamed or removed.
		if (updateLayout)
		{
			foreach (var paragraphWrapper in updates)
			{
				this.UpdateParagraph(paragraphWrapper);
			}

			this.UpdateDbLayout();
		}
	}

	private (double, double) ParseOriginExtent_orig(XElement r, string name)
	{
		string value = r.Attribute(TtmlNamespaces.Tts + name)?.Value;
		if (string.IsNullOrEmpty(value))
		{
			return (0, 0);
		}

		string[] parts = value.Split(' ');
		double val1 = 0;
		double val2 = 0;
		try
		{
			double.TryParse(parts[0].Substring(0, parts[0].IndexOf("%")), out val1);
			double.TryParse(parts[1].Substring(0, parts[1].IndexOf("%")), out val2);
		}
		catch (Exception)
		{
			// malformed value
		}

		return (val1, val2);
	}

	private static string FindNewId(
		IEnumerable<string> ids, IEnumerable<XElement> features, string id)
	{
		// Tries id_1 up to id_9999 and keeps the first that is neither an xml:id among features
		// nor in ids, so Bottom gives Bottom_2 when Bottom_1 is taken; after 9999 clashes a GUID
		// suffix is used.
		string newId = string.Empty;
		bool good = false;
		// find a new id
		for (var i = 1; i < 10000; i++)
		{
			if (!features.Any(r => r.Attribute(TtmlNamespaces.Xml + "id").Value.Equals(newId = $"{id}_{i}")))
			{
				if (!ids.Any(r => r.Equals(newId)))
				{
					good = true;
					break;
				}
			}
		}

		if (!good)
		{
			return $"{id}_{Guid.NewGuid()}";
		}

		return newId;
	}

	/// <summary>
	/// Merge features into current dom
	/// </summary>
	/// <param name="defaultIds">Default ids</param>
	/// <param name="importedFeatures">Imported features</param>
	/// <param name="property">Property</param>
	/// <param name="importedParagraphIds">The imported paragraphs, the only ones renamed; null renames all paragraphs</param>
	public void MergeFeatures(IEnumerable<string> defaultIds, ref IEnumerable<XElement> importedFeatures, string property, IEnumerable<ParagraphId>? importedParagraphIds = null)
	{
		var updateWrappers = new List<PElementWrapper>();
		List<string> removeIds = new List<string>();
		// Each pair of existing id and imported feature is checked, so an imported feature can be
		// renamed or dropped by whichever existing id matches it.
		foreach (var defaultId in defaultIds)
		{
			foreach (var importedElement in importedFeatures)
			{
				var importedId = importedElement.Attribute(TtmlNamespaces.Xml + "id").Value;
				if (importedId.Equals(defaultId))
				{
					// check if the 2 features are the same
					if (property.Equals("Region"))
					{
						// A region equal to the existing region of the same id is dropped, and
						// paragraphs naming that id then resolve to the existing region.
						var existingRegion = this.Regions.FirstOrDefault(p => p.Attribute(TtmlNamespaces.Xml + "id").Value.Equals(defaultId));
						if (existingRegion != null && TtmlWrapperHelper.RegionEquals(importedElement, existingRegion))
						{
							// remove the new one
							removeIds.Add(defaultId);
							continue;
						}
					}

					// Otherwise the imported feature takes a fresh id, such as r1 becoming r1_1,
					// and matching imported paragraphs follow it; the paragraph property is read
					// and written by reflection under the name Style or Region.
					string newId = FindNewId(defaultIds, importedFeatures, defaultId);
					// The imported paragraphs that use defaultId follow the imported feature to
					// newId, so the document's own paragraphs keep the existing feature.
					foreach (var paragraphWrapper in this._paragraphWrappers.Where(
						         p => (importedParagraphIds == null || importedParagraphIds.Contains(p.Id)) &&
						              p.GetType().GetProperty(property)?.GetValue(p) != null &&
						              p.GetType().GetProperty(property).GetValue(p).Equals(defaultId)))
					{
						paragraphWrapper.GetType().GetProperty(property).SetValue(paragraphWrapper, newId);
						updateWrappers.Add(paragraphWrapper);
					}

					// The imported element is renamed in place, so later pairs and later FindNewId
					// calls see the new id.
					importedElement.Attribute(TtmlNamespaces.Xml + "id").Value = newId;
				}
				else if (property.Equals("Region"))
				{
					// An imported region with a different id but the same content as an existing
					// one is dropped, and imported paragraphs that named it are pointed at the
					// existing id instead.
					var existingRegion = this.Regions.FirstOrDefault(p => p.Attribute(TtmlNamespaces.Xml + "id").Value.Equals(defaultId));
					if (existingRegion != null && TtmlWrapperHelper.RegionEquals(importedElement, existingRegion))
					{
						// delete the imported region, and references to the imported region
						removeIds.Add(importedId);
						foreach (var paragraphWrapper in this._paragraphWrappers.Where(
							         p => (importedParagraphIds == null || importedParagraphIds.Contains(p.Id)) &&
							              p.GetType().GetProperty(property)?.GetValue(p) != null &&
							              p.GetType().GetProperty(property).GetValue(p).Equals(importedId)))
						{
							paragraphWrapper.GetType().GetProperty(property).SetValue(paragraphWrapper, defaultId);
							updateWrappers.Add(paragraphWrapper);
						}
					}
				}
			}
		}

		// batch updates
		foreach (var updateWrapper in updateWrappers)
		{
			// Paragraphs are rewritten after all pairs are checked; a paragraph changed by several
			// pairs is rewritten once per change.
			this.UpdateParagraph(updateWrapper);
		}

		if (removeIds.Count > 0)
		{
			// The caller's sequence becomes a lazy filter over the same elements, evaluated when
			// the caller adds the features.
			importedFeatures = importedFeatures.Where(r => !removeIds.Contains(r.Attribute(TtmlNamespaces.Xml + "id").Value));
		}
	}

	public void UpdateParagraph(ParagraphId paragraphId, string paragraph)
	{
		// The new XML is parsed, normalized with empty elements dropped, and swapped in both at
		// the paragraph's index in the list and at the same index in the div; the row gets the
		// normalized XML.
		int ix = this._paragraphWrappers.FindIndex(p => p.Id == paragraphId);
		XElement updated = TtmlHelper.ParseFragment(paragraph, LoadOptions.PreserveWhitespace);
		TTMLFormatting.Normalize(updated, retainEmptyElements: false);
		PElementWrapper updatedParagraph = new PElementWrapper(updated);
		this._paragraphWrappers[ix] = updatedParagraph;
		XElement p = this._div.Elements(TtmlNamespaces.Ttml + "p").ElementAt(ix);
		p.ReplaceWith(updatedParagraph.XElement);

		this.UpdateDbParagraph(paragraphId, updated.ToXString());
	}

	private void UpdateDbParagraph(
		ParagraphId paragraphId,
		string paragraph,
		Dictionary<string, Paragraph>? dbParagraphs = null)
	{
		if (this._ttmlDocument == null) return;
		// Rows are matched by XmlId, the string form of the ParagraphId; a map from
		// DbParagraphsByXmlId spares one scan per call in batches, and without one First throws
		// when no row matches.
		string xmlId = paragraphId.ToString();
		var dbParagraph = dbParagraphs != null
			? dbParagraphs[xmlId]
			: this._ttmlDocument.Paragraphs.First(p => p.XmlId == xmlId);
		dbParagraph.Element = paragraph;
	}

	private Dictionary<string, Paragraph>? DbParagraphsByXmlId()
	{
		// Rows without XmlId are skipped, and for a repeated XmlId the first row wins.
		if (this._ttmlDocument == null) return null;
		var dict = new Dictionary<string, Paragraph>();
		foreach (Paragraph p in this._ttmlDocument.Paragraphs)
		{
			if (p.XmlId == null)
				continue;

			dict.TryAdd(p.XmlId, p);
		}

		return dict;
	}

	private void UpdateParagraph(PElementWrapper updatedParagraph)
	{
		// Normalizes the wrapper's own element in place, puts the wrapper at the index of the
		// paragraph with the same id, and reseats its element in the div at that index.
		int ix = this._paragraphWrappers.FindIndex(p => p.Id == updatedParagraph.Id);
		TTMLFormatting.Normalize(updatedParagraph.XElement, retainEmptyElements: false);
		this._paragraphWrappers[ix] = updatedParagraph;
		XElement element = this._div.Elements(TtmlNamespaces.Ttml + "p").ElementAt(ix);
		element.ReplaceWith(updatedParagraph.XElement);

		this.UpdateDbParagraph(updatedParagraph.Id, updatedParagraph.XElement.ToXString());
	}

	public async Task<IEnumerable<ParagraphId>> MergeSplitParagraphs(IEnumerable<ParagraphId> sourceIds)
	{
		List<ParagraphId> removed = new List<ParagraphId>();

		// Loop to find split paragraphs and join them
		PElementWrapper[] wrappers = this.ParagraphWrappers.ToArray();
		List<(ParagraphId, IEnumerable<ParagraphId>)> merges = new List<(ParagraphId, IEnumerable<ParagraphId>)>();
		// Runs of selected paragraphs with identical Begin and End are taken as pieces of one
		// split paragraph; unselected paragraphs between them are passed over, and a run ends at
		// the first selected paragraph whose timing differs.
		for (int ix = 0; (ix + 1) < wrappers.Length; ix++)
		{
			if (sourceIds.Contains(wrappers[ix].Id))
			{
				if (wrappers[ix].Begin == null || wrappers[ix].End == null) continue;
				List<ParagraphId>? joins = null;
				for (int jy = ix + 1; jy < wrappers.Length; jy++)
				{
					if (sourceIds.Contains(wrappers[jy].Id))
					{
						if (wrappers[jy].Begin != wrappers[ix].Begin) break;
						if (wrappers[jy].End != wrappers[ix].End) break;
						joins ??= new List<ParagraphId>();
						joins.Add(wrappers[jy].Id);
					}
				}

				if (joins != null)
				{
					merges.Add((wrappers[ix].Id, joins));
					// ix skips the joined paragraphs so none starts a run of its own: selected A,
					// B and C all timed 1.0 to 3.0 give one merge of B and C into A.
					ix += joins.Count();
				}
			}
		}

		foreach (var merge in merges)
		{
			// merge the paragraphs, destroy the other paragraphs
			await this.MergeParagraph(merge.Item1, merge.Item2.Prepend(merge.Item1), 0);
			// The ids returned are those of paragraphs merged away, so callers can drop them from
			// their own lists.
			removed.AddRange(merge.Item2);
		}

		return removed;
	}

	public IEnumerable<ParagraphId> CompressIfNeeded(
		IEnumerable<ParagraphId> sourceIds, int desiredLineLength, int maxLineCount)
	{
		// ensure words are formatted with their spaces before running this optimization!
		List<ParagraphId> updated = new List<ParagraphId>();

		foreach (ParagraphId paragraphId in sourceIds)
		{
			PElementWrapper? current = this.GetParagraphWrapper(paragraphId);
			if (current == null) continue;

			string[] formattedLines = current.XElement.GetPlainTextLines();
			(bool changed, XElement newContent) = TTMLFormatting.CompressIfNeeded(
				current.XElement, desiredLineLength, maxLineCount);
			// Paragraphs that TTMLFormatting leaves unchanged are skipped here, whatever their
			// line count.
			if (!changed) continue;

			string[] newContentLines = newContent.GetPlainTextLines();
			this.UpdateParagraph(current.Id, newContent.ToXString());
			updated.Add(current.Id);

			// If we still need splitting do it
			while (newContentLines.Length > maxLineCount)
			{
				// Lines ["abc", "defgh", "ij"] with maxLineCount 2 keep two lines on the left: 3 +
				// 5 characters plus one character per separator between them gives splitAt 9.
				int maxLineCountOnOneSideOfSplit =
					Math.Min((int)Math.Ceiling(newContentLines.Length / 2d), maxLineCount);
				int splitAt = newContentLines.Take(maxLineCountOnOneSideOfSplit).Sum(line => line.Length) +
				              maxLineCountOnOneSideOfSplit - 1;
				// SplitParagraph returns the new second half, which is checked on the next turn; a
				// null result stops splitting.
				ParagraphId? toScanNext = this.SplitParagraph(current.Id, splitAt);
				if (toScanNext == null) break;
				updated.Add(toScanNext.Value);
				current = this.GetParagraphWrapper(toScanNext);
				if (current == null) break;
				newContentLines = current.XElement.GetPlainTextLines();
			}
		}

		return updated;
	}

	/// <summary>
	/// Reflows the selected paragraphs as one text: split pieces are merged, the text is flattened
	/// with estimated word timings, PlainTextParser cuts it into new paragraphs, and these replace
	/// the sources at the position of the first remaining one.
	/// </summary>
	public async Task<IEnumerable<ParagraphId>> ReformatParagraphs(
		IEnumerable<ParagraphId> sourceIds, PlainTextImportConfig config)
	{
		List<ParagraphId> updated = new List<ParagraphId>();
		// Splitting on both separators counts words, so lineCount below is a word count, not a
		// line count.
		string[] splitPattern = new string[] { TTMLFormatting.LINE_SEPARATOR, TTMLFormatting.WORD_SEPARATOR };
		StringSplitOptions splitOptions = StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries;

		// First we need to merge split paragraphs
		var removed = await this.MergeSplitParagraphs(sourceIds);
		// Paragraphs merged away no longer exist, so they are dropped from the ids used below.
		sourceIds = sourceIds.Except(removed);

		// Strip out paragraph markers and replace with spaces
		StringBuilder stripped = new StringBuilder();
		List<TimedWord> timedWords = new List<TimedWord>();
		float? prevEnd = null;
		foreach (ParagraphId sourceId in sourceIds)
		{
			PElementWrapper? paragraph = this.GetParagraphWrapper(sourceId);
			if (paragraph == null) continue;

			paragraph.XElement.Normalize(retainEmptyElements: false);
			paragraph.XElement.RemoveSpacesAtStartOfLines();
			// A gap of one second or more since the previous paragraph's end starts a new section;
			// for the first paragraph prevEnd is null and the lifted comparison is false.
			if (paragraph.Begin - prevEnd >= 1)
			{
				// If it's a new timing section - add a paragraph break into the stripped
				// content
				stripped.Append(TTMLFormatting.LINE_SEPARATOR); // will be trimmed off in the loop if extraneous
			}

			var paragraphText = TTMLFormatting.GetPlainText(paragraph.XElement);
			var elementDuration = paragraph.End - paragraph.Begin;
			var start = paragraph.Begin;
			using MemoryStream paragraphStream =
				new MemoryStream(new UTF8Encoding().GetBytes(paragraphText));
			using Lexer lexer = new Lexer(config!, new CharacterStream(paragraphStream, new UTF8Encoding()));

			// a word's Index is OFFSET INTO THE STRIPPED PLAIN TEXT (in chars) -
			// not in XML or timing-interpolation chars
			var lexemes = lexer.GetTokens().ToList();
			for (int i = 0; i < lexemes.Count; i++)
			{
				if (lexemes[i] is Lexeme lex)
				{
					string word = lex.Value;
					stripped.Append(word);
					int wordLen = word.Length;

					if (i < (lexemes.Count - 1))
					{
						// The separator is counted in the word's length only when it is appended,
						// keeping offsets and timings in step with the stripped text.
						if (wordLen < config.CharactersPerLine)
						{
							// Append space to end of word (needed to avoid text parsing issues) if it isn't going to exceed the max length.
							// Any paragraphs which are too big after formatting will be split by the CompressIfNeeded() call outside this
							// loop as long as we don't include extra characters.
							wordLen++;
							stripped.Append(TTMLFormatting.WORD_SEPARATOR); // replace break with space
						}
					}

					// Interpolate timings like we expect to see back from the parser. We want words on the left of the
					// line to be slightly larger than words on the right when we re-build.
					float? interpolatedDuration = elementDuration * ((float)wordLen / paragraphText.Length);
					// A word's time is its share of the paragraph's characters: a 2 s paragraph of
					// 20 characters gives "hello" plus its space, 6 characters, 0.6 s; the end is
					// clamped to the paragraph's End.
					var begin = start;
					var end = start + interpolatedDuration;
					var paragraphEnd = paragraph.End;
					if (end > paragraphEnd)
					{
						end = paragraphEnd;
					}

					// start in TimedWord is the lexer's Index, the word's offset in this
					// paragraph's plain text, used later to cut the same words out of the source
					// XML.
					timedWords.Add(new TimedWord(word, sourceId, lex.Index, wordLen, begin, end));

					// remainder
					start += interpolatedDuration;
				}
				else if (lexemes[i] is ParagraphTerminator)
				{
					if (config.PreserveExistingLineBreaks)
					{
						stripped.Append(TTMLFormatting.LINE_SEPARATOR);
					}
				}
			}

			// clean up and set up for next element
			prevEnd = paragraph.End;
			// Each source paragraph ends with a line or word separator, depending on
			// PreserveExistingLineBreaks, so its last word is not joined to the next paragraph's
			// first.
			if (config.PreserveExistingLineBreaks)
			{
				stripped.Append(TTMLFormatting.LINE_SEPARATOR);
			}
			else
			{
				stripped.Append(TTMLFormatting.WORD_SEPARATOR);
			}
		}

		using var stream = new MemoryStream(new UTF8Encoding().GetBytes(stripped.ToString()));
		// A copy of config with PreserveExistingLineBreaks forced on, and the document's language
		// when config names none.
		var singleLineConfig = config with
		{
			PreserveExistingLineBreaks = true, // Preserve line breaks since we built them to match desired output format
			Language = config.Language ?? this.Language
		};
		var paragraphs = PlainTextParser.ParsePlainTextToParagraphs(stream, singleLineConfig).ToList();

		int index = 0;
		float? lastEnd = null;
		List<PElementWrapper> updatedParagraphs = new List<PElementWrapper>();
		// for paragraphs that span sections, we find the lowest "Begin" time and the highest "End" time.
		foreach (var paragraph in paragraphs)
		{
			// lines counts the words across both separators, while actualLines splits on newline
			// only and decides where br elements go.
			var lines = paragraph.Split(splitPattern, splitOptions);
			var lineCount = lines.Length;
			var actualLines = paragraph.Split('\n', splitOptions);

			XElement newP = new(TtmlNamespaces.Ttml + "p");
			// j walks timedWords in step with the words of this output paragraph, starting at
			// index, the first word not used by earlier paragraphs.
			int j = index;
			var id = timedWords[j].id;
			PElementWrapper paragraphW = this.GetParagraphWrapper(id)!;
			paragraphW.XElement.Normalize(retainEmptyElements: false);
			paragraphW.XElement.RemoveSpacesAtStartOfLines();
			int start = timedWords[j].start;
			int length = 0;
			for (int lineIndex = 0; lineIndex < actualLines.Length; lineIndex++)
			{
				var line = actualLines[lineIndex];
				var wordsPerLine = line.Split(TTMLFormatting.WORD_SEPARATOR, splitOptions).Length;
				for (int i = j; i < timedWords.Count && i < (j + wordsPerLine); i++)
				{
					// When the next word comes from another source paragraph, the run collected so
					// far is cut from the current source by offset and length and appended, and a
					// new run starts in the next source.
					if (timedWords[i].id != id)
					{
						if (length > 0)
						{
							// commit last one
							var withoutBreaks = TTMLFormatting.ReplaceBreaksWithSpace(paragraphW.XElement, start, length);
							newP = TTMLFormatting.AppendWithSpace(newP, withoutBreaks);
						}

						// reset
						start = timedWords[i].start;
						length = 0;

						id = timedWords[i].id;
						paragraphW = this.GetParagraphWrapper(id)!;
						paragraphW.XElement.Normalize(retainEmptyElements: false);
						paragraphW.XElement.RemoveSpacesAtStartOfLines();
					}

					length += timedWords[i].length;
				}

				// Between lines the run is committed, the offset moves past it, trailing spaces
				// are trimmed, and a br element separates the lines.
				if (lineIndex < actualLines.Length - 1)
				{
					if (length > 0)
					{
						// commit last one
						var withoutBreaks = TTMLFormatting.ReplaceBreaksWithSpace(paragraphW.XElement, start, length);
						newP = TTMLFormatting.AppendWithSpace(newP, withoutBreaks);
					}

					// add next
					start += length;
					length = 0;

					// add line break
					newP.TrimEnd(); // don't have line breaks following spaces
					newP.Add(new XElement(TtmlNamespaces.Ttml + "br"));
				}

				j += wordsPerLine;
			}

			if (length > 0)
			{
				var withoutBreaks = TTMLFormatting.ReplaceBreaksWithSpace(paragraphW.XElement, start, length);
				newP = TTMLFormatting.AppendWithSpace(newP, withoutBreaks);
			}

			// normalize
			newP.Normalize(retainEmptyElements: false);

			// Every new paragraph goes into region Bottom with center alignment and takes the
			// style of the last source paragraph it drew words from.
			PElementWrapper newParagraph = new(newP)
			{
				Region = "Bottom",
				TextAlign = "center",
				Style = paragraphW.Style
			};

			// sanitize, set times to earliest
			newParagraph.Begin = timedWords[index].Begin;
			// Begin is the first word's Begin, raised to the previous new paragraph's End so
			// consecutive paragraphs don't overlap.
			if (newParagraph.Begin < lastEnd)
			{
				newParagraph.Begin = lastEnd;
			}

			// End is the End of the paragraph's last word, at index + lineCount − 1, and index
			// then moves past this paragraph's words.
			newParagraph.End = timedWords[(index + lineCount) - 1].End;
			updatedParagraphs.Add(newParagraph);
			updated.Add(newParagraph.Id);
			index += lineCount;
			lastEnd = newParagraph.End;
		}

		// insert and remove stripped and merged paragraphs
		var firstWord = this.GetParagraphWrapper((sourceIds as ParagraphId[] ?? sourceIds.ToArray()).First());
		// The new paragraphs go before the first remaining source paragraph, then every source
		// paragraph is removed from the XML, the list and the rows.
		this.BatchInsertParagraphBefore(firstWord!, updatedParagraphs);
		await this.BatchRemoveParagraph((sourceIds as ParagraphId[] ?? sourceIds.ToArray()), null);

		return updated;
	}

	public async Task<IEnumerable<ParagraphId>> ConvertRollupToPopon(IEnumerable<ParagraphId> sourceIds, int lines)
	{
		List<ParagraphId> updated = new List<ParagraphId>();
		List<ParagraphId> merged = new List<ParagraphId>();

		// Loop to find rollups and join them
		PElementWrapper[] wrappers = this._paragraphWrappers.ToArray();
		foreach (ParagraphId sourceId in sourceIds)
		{
			if (updated.Contains(sourceId) || merged.Contains(sourceId)) continue;
			var index = Array.FindIndex(wrappers, m => m.Id == sourceId);
			if (index < 0) continue;
			var current = wrappers[index];
			var maxLines = 1;
			// loop while we haven't found enough paragraphs. If we run off the end or don't find a line
			// within 0.1 sec we quit
			List<ParagraphId> mergeIds = new List<ParagraphId>();
			var currentP = current;
			// maxLines counts positions after the source paragraph, so at most lines − 1 later
			// paragraphs are examined; unselected ones use up a position without being merged, and
			// a selected one starting over 0.1 s after the last merged piece ends stops the scan.
			while (maxLines < lines)
			{
				if (index + maxLines >= wrappers.Length) break;
				var nextP = wrappers[index + maxLines];
				if (!sourceIds.Contains(nextP.Id))
				{
					++maxLines;
				}
				else if (nextP.Begin - currentP.End > 0.1)
				{
					break;
				}
				else
				{
					mergeIds.Add(nextP.Id);
					currentP = nextP;
					++maxLines;
				}
			}

			// update and merge elements
			if (mergeIds.Count == 0) continue;
			await this.MergeParagraph(sourceId, mergeIds, 0, true);
			updated.Add(sourceId);
			merged.AddRange(mergeIds);
		}

		return updated;
	}

	public async Task MergeParagraph(ParagraphId destId, IEnumerable<ParagraphId> sourceIds, int maxLineLength, bool withBreaks = false)
	{
		XElement leftElement = this.GetParagraph(destId);
		string leftText = TTMLFormatting.GetPlainText(leftElement);
		XElement left = TTMLFormatting.GetSubstring(leftElement, 0, leftText.Length);
		PElementWrapper leftWrapper = new PElementWrapper(leftElement);
		var leftBegin = leftWrapper.Begin;
		var leftEnd = leftWrapper.End;
		foreach (ParagraphId sourceId in sourceIds)
		{
			if (sourceId == destId) continue;
			XElement rightElement = this.GetParagraph(sourceId);
			string rightText = TTMLFormatting.GetPlainText(rightElement);
			XElement right = TTMLFormatting.GetSubstring(rightElement, 0, rightText.Length);

			// merge
			if (withBreaks)
			{
				left.Add(new XElement(TtmlNamespaces.Ttml + "br"));
			}
			left = TTMLFormatting.AppendContents(left, right);

			// remove extraneous paragraph
			PElementWrapper rightWrapper = new PElementWrapper(rightElement);
			// The merged Begin is the earliest Begin and End the latest End, so a destination at
			// 2.0–4.0 with a source at 1.5–5.0 ends up 1.5–5.0; a null on the destination side
			// stays null.
			if (leftBegin != null)
			{
				if (rightWrapper.Begin != null)
				{
					leftBegin = Math.Min((float)leftBegin, (float)rightWrapper.Begin);
				}
			}
			if (leftEnd != null)
			{
				if (rightWrapper.End != null)
				{
					leftEnd = Math.Max((float)leftEnd, (float)rightWrapper.End);
				}
			}
			// Each source paragraph is removed, with its row, once its content is taken.
			await this.RemoveParagraph(sourceId);
		}

		// normalize
		leftWrapper = new PElementWrapper(left, destId) { Begin = leftBegin, End = leftEnd };
		// The merged content keeps destId and is word wrapped before it replaces the destination
		// paragraph.
		XElement wordWrapped = TTMLFormatting.WordWrap(leftWrapper.XElement, maxLineLength, this.Language);
		this.UpdateParagraph(leftWrapper.Id, wordWrapped.ToString(SaveOptions.DisableFormatting));
	}

	public ParagraphId? SplitParagraph(ParagraphId paragraphId, int splitAt)
	{
		XElement element = this.GetParagraph(paragraphId);
		var plainText = TTMLFormatting.GetPlainText(element);
		// Nothing is split for blank text or for an offset at or past the end of the text.
		if (plainText.Trim().Length == 0 || splitAt >= plainText.Length) return null;
		// Whitespace at the cut is dropped from both halves: "Hello world" split at 5 gives
		// "Hello", length 5, and "world", starting at 11 − 5 = 6.
		int firstIndexLength = plainText.Substring(0, splitAt).TrimEnd().Length;
		int secondIndex = plainText.Length - plainText.Substring(splitAt).TrimStart().Length;
		XElement firstHalf = TTMLFormatting.GetSubstring(element, 0, firstIndexLength);
		XElement secondHalf = TTMLFormatting.GetSubstring(element, secondIndex, plainText.Length - secondIndex);
		PElementWrapper current = new PElementWrapper(firstHalf, paragraphId);

		PElementWrapper toSplitInto = new PElementWrapper(secondHalf)
			{ Id = ParagraphId.New() };

		if (current.Begin != null && current.End != null)
		{
			// assume constant burn-in rate over whole paragraph
			float timeFraction = (float)splitAt / plainText.Length;
			float? timeShare = (current.End - current.Begin) * timeFraction;
			toSplitInto.End = current.End;
			current.End = current.Begin + timeShare;
			toSplitInto.Begin = current.End;
		}

		// The first half replaces the original under the same id, then the second half is inserted
		// after it under a new id.
		this.UpdateParagraph(current);
		this.InsertParagraph(current, toSplitInto);

		return toSplitInto.Id;
	}

	public ParagraphId? SplitParagraphAtTime(ParagraphId paragraphId, double splitTime)
	{
		var paragraph = this.GetParagraphWrapper(paragraphId);
		// The split time must lie strictly between Begin and End; both halves keep the full text
		// and only their times differ.
		if (paragraph == null || paragraph.Begin == null || paragraph.End == null) return null;
		float timepoint = (float)splitTime;
		if (timepoint <= paragraph.Begin || timepoint >= paragraph.End) return null;

		PElementWrapper after = new PElementWrapper(new XElement(paragraph.XElement))
		{
			Id = ParagraphId.New(),
			Begin = timepoint,
			End = paragraph.End,
		};

		paragraph.End = timepoint;
		// The shortened original's row is rewritten from its element before the copy is inserted
		// after it.
		this.UpdateDbParagraph(paragraph.Id, paragraph.XElement.ToXString());
		this.InsertParagraph(paragraph, after);

		return after.Id;
	}

	public void BatchUpdateParagraph(IEnumerable<ParagraphUpdate> updates)
	{
		foreach (var update in updates)
		{
			this.UpdateParagraph(update.ParagraphId, update.ParagraphTtml);
		}
	}

	/// <summary>
	/// The action edits each wrapper in place; only the rows are rewritten, with the XmlId map
	/// built once for the whole batch.
	/// </summary>
	public void BatchUpdate(IEnumerable<ParagraphId> paragraphIds, Action<PElementWrapper> action)
	{
		// perform DB update on remainder
		var dbParagraphMap = this.DbParagraphsByXmlId();
		foreach (var id in paragraphIds)
		{
			var ix = this._paragraphWrappers.FindIndex(pw => pw.Id == id);
			action(this._paragraphWrappers[ix]);
			this.UpdateDbParagraph(id, this._paragraphWrappers[ix].XElement.ToXString(), dbParagraphMap);
		}
	}

	public async Task RemoveParagraph(ParagraphId paragraphId)
	{
		// First throws when no paragraph has the id.
		PElementWrapper toRemove = this._paragraphWrappers.First(p => p.Id == paragraphId);
		// remove from model
		this._paragraphWrappers.Remove(toRemove);
		// this also removes from container
		toRemove.XElement.Remove();

		// perform DB Removal
		await this.BatchRemoveDbParagraph(new[] { paragraphId }, null);
	}

	public async Task BatchRemoveParagraph(IEnumerable<ParagraphId> paragraphIds, StanzaDbContext? dbContext = null, Guid? programId = default)
	{
		// Elements leave the div first, then the wrappers leave the list, keeping the two aligned.
		var ids = new HashSet<ParagraphId>(paragraphIds);
		// remove from model
		foreach (var wrapper in this._paragraphWrappers.Where(p => ids.Contains(p.Id)))
		{
			wrapper.XElement.Remove();
		}

		this._paragraphWrappers.RemoveAll(p => ids.Contains(p.Id));

		// perform DB Removal
		await this.BatchRemoveDbParagraph(paragraphIds, dbContext, programId);
	}

	public async Task BatchRemoveDbParagraph(IEnumerable<ParagraphId> paragraphIds, StanzaDbContext? dbContext = null, Guid? programId = default)
	{
		if (this._ttmlDocument == null)
			return;

		// When the number of ids equals the row count every row is removed at once, without
		// comparing the ids themselves.
		if (paragraphIds.Count() == this._ttmlDocument.Paragraphs.Count)
		{
			// With a context and program id, SaveChangesRetryAsync runs before the set-based
			// ExecuteDeleteAsync, which acts on the database directly; the in-memory rows are then
			// removed and the change tracker cleared, so EF Core holds no entities for deleted
			// rows.
			if (dbContext != null && programId != null)
			{
				await dbContext.SaveChangesRetryAsync();
				await dbContext.Programs.Where(p => p.Id == programId)
					.SelectMany(p => p.Document.Paragraphs)
					.ExecuteDeleteAsync();
				this._ttmlDocument.Paragraphs.Clear();
				dbContext.ChangeTracker.Clear();
			}
			else
			{
				this._ttmlDocument.Paragraphs.Clear();
			}
		}
		else
		{
			var stringIds = paragraphIds.Select(id => id.ToString());
			if (dbContext != null && programId != null)
			{
				await dbContext.SaveChangesRetryAsync();
				await dbContext.Programs.Where(p => p.Id == programId)
					.SelectMany(p => p.Document.Paragraphs)
					.Where(p => stringIds.Contains(p.XmlId))
					.ExecuteDeleteAsync();
				var removeIds = stringIds.ToHashSet();
				this._ttmlDocument.Paragraphs.RemoveAll(p => removeIds.Contains(p.XmlId));
				dbContext.ChangeTracker.Clear();
			}
			else
			{
				var removeIds = stringIds.ToHashSet();
				this._ttmlDocument.Paragraphs.RemoveAll(p => removeIds.Contains(p.XmlId));
			}
		}
	}

	public XElement GetParagraph(ParagraphId paragraphId)
	{
		return this._paragraphWrappers.First(p => p.Id == paragraphId).XElement;
	}

	public PElementWrapper? GetParagraphWrapper(ParagraphId? paragraphId)
	{
		return this._paragraphWrappers.FirstOrDefault(p => p.Id == paragraphId);
	}

	/// <summary>
	/// Finds the paragraph with the smallest Begin later than toInsert's, the one toInsert belongs
	/// before: Begins 1, 3 and 5 with toInsert at 4 give the one at 5. Ties go to the earliest in
	/// the list, and null Begins never match.
	/// </summary>
	public PElementWrapper? GetParagraphBefore(PElementWrapper toInsert)
	{
		PElementWrapper? best = null;
		for (int i = 0; i < this._paragraphWrappers.Count; ++i)
		{
			if (this._paragraphWrappers[i].Begin > toInsert.Begin)
			{
				if (best != null && this._paragraphWrappers[i].Begin >= best.Begin) continue;
				best = this._paragraphWrappers[i];
			}
		}

		return best;
	}

	public ParagraphId? PullFirstWord(ParagraphId paragraphId, int maxLineLength)
	{
		int currentIndex = this._paragraphWrappers.FindIndex(pw => pw.Id == paragraphId);
		if (currentIndex == -1)
		{
			return null; // paragraph not found
		}

		int nextIndex = currentIndex + 1;
		if (nextIndex >= this._paragraphWrappers.Count)
		{
			return null;
		}

		var nextParagraph = this._paragraphWrappers[nextIndex];
		nextParagraph.XElement.Normalize(retainEmptyElements: false);
		var combinedText = string.Concat(nextParagraph.XElement.Nodes()
			.Select(a => TTMLFormatting.GetNodeTextValueWithWhitespaceWhenLineBreak(a)));
		if (combinedText.Trim().Length == 0)
		{
			return null;
		}

		// The space search starts at 1 so a leading space doesn't end the word at once; the word
		// ends at the first space or newline, or at the end, so "hi there" gives 2.
		int firstSpaceIndex = combinedText.IndexOf(' ', 1);
		int lineBreakIndex = combinedText.IndexOfAny(new char[] { '\n' });
		int endOfFirstWordIndex = combinedText.Length;
		if (firstSpaceIndex == -1 && lineBreakIndex != -1)
		{
			endOfFirstWordIndex = lineBreakIndex;
		}
		else if (firstSpaceIndex != -1 && lineBreakIndex == -1)
		{
			endOfFirstWordIndex = firstSpaceIndex;
		}
		else if (firstSpaceIndex != -1 && lineBreakIndex != -1)
		{
			endOfFirstWordIndex = Math.Min(firstSpaceIndex, lineBreakIndex);
		}

		// True when a space follows the word, so that space leaves the next paragraph along with
		// the word.
		bool lastWord = endOfFirstWordIndex < combinedText.Length
			? combinedText.ElementAt(endOfFirstWordIndex) == ' '
			: false;

		var firstWord = TTMLFormatting.GetSubstring(nextParagraph.XElement, 0, endOfFirstWordIndex);
		firstWord = TrimWord(firstWord);
		var currentParagraph = this._paragraphWrappers[currentIndex];
		currentParagraph.XElement.Normalize(retainEmptyElements: false);
		this.AppendAndUpdateDestinationContent(currentParagraph, firstWord);

		if (currentParagraph.Begin != null && currentParagraph.End != null && nextParagraph.Begin != null &&
		    nextParagraph.End != null)
		{
			// Times move only when the paragraphs touch within 0.1 s, by the word's share of the
			// next paragraph's length times its duration: 5 of 20 characters over 2 s moves
			// current.End and next.Begin later by 0.5 s.
			if (Math.Abs((float)(nextParagraph.Begin - currentParagraph.End)) < 0.1)
			{
				var newElementPortion = (float)firstWord.Value.Length / nextParagraph.XElement.Value.Length; // Formula is: (new string length/ existint string length) * (start - end time)  
				var temporaryTimeAdjustmentValue = newElementPortion * (float)(nextParagraph.End - nextParagraph.Begin); // Here multiplication is done as current paragraph should have end time close to the new paragraph begining and vice versa, 
				currentParagraph.End += temporaryTimeAdjustmentValue;
				nextParagraph.Begin += temporaryTimeAdjustmentValue;
			}
		}

		// update nextParagraphWrapper
		var nextParagraphElement =
			TTMLFormatting.GetSubstring(nextParagraph.XElement, endOfFirstWordIndex + ((lastWord) ? 1 : 0),
				combinedText.Length - endOfFirstWordIndex - ((lastWord) ? 1 : 0));
		// The next paragraph keeps only the text after the word and its following space.
		nextParagraph.XElement.ReplaceNodes(nextParagraphElement.Nodes());
		this.UpdateParagraph(nextParagraph.Id, nextParagraph.XElement.ToXString());

		// word wrap on current
		var wordWrappedElement = TTMLFormatting.WordWrap(currentParagraph.XElement, maxLineLength, this.Language);
		this.UpdateParagraph(currentParagraph.Id, wordWrappedElement.ToXString());

		return nextParagraph.Id;
	}

	public ParagraphId? PushLastWord(ParagraphId paragraphId, int maxLineLength)
	{
		int lastTextUpIndex = this._paragraphWrappers.FindIndex(pw => pw.Id == paragraphId);
		if (lastTextUpIndex == -1)
		{
			return null; // paragraph not found
		}

		int lastTextDownIndex = lastTextUpIndex + 1;
		if (lastTextDownIndex >= this._paragraphWrappers.Count)
		{
			return null;
		}

		var lastParagraph = this._paragraphWrappers[lastTextUpIndex];
		lastParagraph.XElement.Normalize(retainEmptyElements: false);
		var combinedText = string.Concat(lastParagraph.XElement.Nodes()
			.Select(a => TTMLFormatting.GetNodeTextValueWithWhitespaceWhenLineBreak(a)));
		if (combinedText.Trim().Length == 0)
		{
			return null;
		}

		// The word starts at the last space or newline of the trimmed text, or at 0 when there is
		// none so a one-word paragraph moves whole; in "one two three" it starts at 7.
		int lastSpaceIndex =
			Math.Max(combinedText.TrimEnd().LastIndexOf(' '), combinedText.TrimEnd().LastIndexOf('\n'));
		if (lastSpaceIndex < 0)
		{
			// if no space or line found first index is 0
			lastSpaceIndex = 0;
		}

		var lastWord = TTMLFormatting.GetSubstring(lastParagraph.XElement, lastSpaceIndex,
			combinedText.Length - lastSpaceIndex);
		lastWord = TrimWord(lastWord);
		var currentElementUp = this._paragraphWrappers[lastTextDownIndex];
		currentElementUp.XElement.Normalize(retainEmptyElements: false);
		if (currentElementUp.Begin != null && currentElementUp.End != null && lastParagraph.Begin != null &&
		    lastParagraph.End != null)
		{
			// Mirrors PullFirstWord: the following paragraph's Begin and this paragraph's End both
			// move earlier by the word's share of this paragraph's duration.
			if (Math.Abs((float)(currentElementUp.Begin - lastParagraph.End)) < 0.1)
			{
				var newElementPortion = (float)lastWord.Value.Length / lastParagraph.XElement.Value.Length;
				var temporaryTimeAdjustmentValue =
					newElementPortion *
					(float)(lastParagraph.End - lastParagraph.Begin); // for more info check PullFirstWord Method
				currentElementUp.Begin -= temporaryTimeAdjustmentValue;
				lastParagraph.End -= temporaryTimeAdjustmentValue;
			}
		}

		//prepend and update currentElementUp
		this.PrependAndUpdateDestinationContent(currentElementUp, lastWord);

		// update nextParagraphWrapper
		var nextParagraphElement = TTMLFormatting.GetSubstring(lastParagraph.XElement, 0, lastSpaceIndex);
		// The named paragraph keeps only the text before its last word.
		lastParagraph.XElement.ReplaceNodes(nextParagraphElement.Nodes());
		this.UpdateParagraph(lastParagraph.Id, lastParagraph.XElement.ToXString());

		// word wrap only the pulled up paragraph
		var wordWrappedElement =
			TTMLFormatting.WordWrap(currentElementUp.XElement, maxLineLength, this.Language);
		this.UpdateParagraph(currentElementUp.Id, wordWrappedElement.ToString(SaveOptions.DisableFormatting));

		// Returns the id of the following paragraph, which received the word.
		return currentElementUp.Id;
	}

	private XElement TrimWord(XElement wordToTrim)
	{
		// Drops a whitespace-only element at either end, then one separator character from the end
		// and one from the start of the plain text.
		if (wordToTrim.FirstNode != null && wordToTrim.FirstNode.NodeType == XmlNodeType.Element)
		{
			if (string.IsNullOrWhiteSpace((wordToTrim.FirstNode as XElement).Value))
			{
				wordToTrim.FirstNode.Remove();
			}
		}

		if (wordToTrim.LastNode != null && wordToTrim.LastNode.NodeType == XmlNodeType.Element)
		{
			if (string.IsNullOrWhiteSpace((wordToTrim.LastNode as XElement).Value))
			{
				wordToTrim.LastNode.Remove();
			}
		}

		string lastwordstr = TTMLFormatting.GetPlainText(wordToTrim);
		if (lastwordstr.EndsWith(TTMLFormatting.WORD_SEPARATOR) || lastwordstr.EndsWith(TTMLFormatting.LINE_SEPARATOR))
		{
			wordToTrim = TTMLFormatting.GetSubstring(wordToTrim, 0, lastwordstr.Length - 1);
		}

		if (lastwordstr.StartsWith(TTMLFormatting.LINE_SEPARATOR) ||
		    lastwordstr.StartsWith(TTMLFormatting.WORD_SEPARATOR))
		{
			wordToTrim = TTMLFormatting.GetSubstring(wordToTrim, 1, lastwordstr.Length);
		}

		return wordToTrim;
	}

	private void PrependAndUpdateDestinationContent(PElementWrapper destination, XElement lastWord)
	{
		// The leading node may be a plain XText node or a styled XElement; either one with content
		// gets a word separator before the prepended word.
		try
		{
			switch (destination.XElement.FirstNode)
			{
				case XElement:
				{
					if (TTMLFormatting.GetPlainText(destination.XElement.FirstNode as XElement).Length > 0)
					{
						destination.XElement.AddFirst(new XText(TTMLFormatting.WORD_SEPARATOR));
					}

					break;
				}
				case XText:
				{
					if (TTMLFormatting.GetPlainText((destination.XElement.FirstNode as XText).Value).Length > 0)
					{
						destination.XElement.AddFirst(new XText(TTMLFormatting.WORD_SEPARATOR));
					}

					break;
				}
				// An empty destination, whose FirstNode is null, matches neither case and lands
				// here too; the catch then builds the content with TTMLFormatting.PrependContents.
				default:
					throw new XmlException("Node Type not found");
			}

			destination.XElement.AddFirst(lastWord.Nodes());
		}
		catch (Exception ex)
		{
			// Only ArgumentException, XmlException and NullReferenceException fall back to
			// PrependContents; anything else is rethrown unchanged.
			if (ex is not ArgumentException and not XmlException and not NullReferenceException)
			{
				throw;
			}

			var combinedNode = TTMLFormatting.PrependContents(destination.XElement, lastWord);
			destination.XElement.ReplaceNodes(combinedNode.Nodes());
		}

		// The destination is then normalized, reseated in the div and its row rewritten.
		this.UpdateParagraph(destination);
	}

	private void AppendAndUpdateDestinationContent(PElementWrapper destination, XElement firstWord)
	{
		// The trailing node may be a plain XText node or a styled XElement; either one with content
		// gets a word separator before the appended word.
		try
		{
			switch (destination.XElement.LastNode)
			{
				case XElement:
				{
					if (TTMLFormatting.GetPlainText(destination.XElement.LastNode as XElement).Length > 0)
					{
						destination.XElement.Add(new XText(TTMLFormatting.WORD_SEPARATOR));
					}

					break;
				}
				case XText:
				{
					if (TTMLFormatting.GetPlainText((destination.XElement.LastNode as XText).Value).Length > 0)
					{
						destination.XElement.Add(new XText(TTMLFormatting.WORD_SEPARATOR));
					}

					break;
				}
				default:
					// An empty destination, whose LastNode is null, lands here as well, and the
					// catch then uses TTMLFormatting.AppendContents.
					throw new XmlException("Node Type not found");
			}

			destination.XElement.Add(firstWord.Nodes());
		}
		catch (Exception ex)
		{
			if (ex is not ArgumentException and not XmlException and not NullReferenceException)
			{
				throw;
			}

			var combinedElement = TTMLFormatting.AppendContents(destination.XElement, firstWord);
			destination.XElement.ReplaceNodes(combinedElement.Nodes());
		}

		this.UpdateParagraph(destination);
	}

	public IEnumerable<(PElementWrapper, PElementWrapper)> GetAllOverlaps()
	{
		OverlapIndex index = new(this._paragraphWrappers);
		return index.GetAllOverlaps();
	}

	public ISet<PElementWrapper>? GetAllOverlapping()
	{
		// Null, not an empty set, when no paragraphs overlap; the set is created at the first
		// pair.
		HashSet<PElementWrapper>? set = null;
		foreach (var (current, next) in this.GetAllOverlaps())
		{
			set ??= new HashSet<PElementWrapper>();
			set.Add(current);
			set.Add(next);
		}

		return set;
	}

	public async Task SortSelectedParagraphs(IEnumerable<ParagraphId>? sortIds)
	{
		// A null selection, or one as large as the document, sorts every paragraph instead.
		if (sortIds == null || sortIds.Count() == this.ParagraphWrappers.Count())
		{
			this.SortParagraphs();
			return;
		}

		foreach (var id in sortIds)
		{
			var pw = this.ParagraphWrappers.First(b => b.Id == id);
			// Each selected paragraph moves before the paragraph with the next later Begin; one
			// with no later paragraph stays where it is.
			PElementWrapper? before = this.GetParagraphBefore(pw);
			if (before != null && before.Id != id)
			{
				// Removal deletes the paragraph's row, and InsertParagraphBefore adds a new row
				// with a Seq between its new neighbours.
				await this.RemoveParagraph(id);
				this.InsertParagraphBefore(before, pw);
			}
		}
	}

	public void SortParagraphs()
	{
		// StableSortHelper keeps equal paragraphs in their current order; the div is then rebuilt
		// from the sorted list so XML order matches list order again.
		StableSortHelper<PElementWrapper>.StableSort(this._paragraphWrappers);
		this._div.ReplaceAll(this._paragraphWrappers.Select(p => p.XElement));
		this.SortDbParagraphs();
	}

	private void SortDbParagraphs()
	{
		if (this._ttmlDocument == null) return;
		var map = this.DbParagraphsByXmlId();
		// Makes Seq non-decreasing in list order with steps of at least Increment: with Increment
		// as 1, Seq values 1, 5, 3 become 1, 5, 6.
		float prev = 0;
		foreach (var paragraph in this._paragraphWrappers)
		{
			var dbParagraph = map[paragraph.Id.ToString()];
			if (dbParagraph.Seq < prev)
			{
				dbParagraph.Seq = prev;
			}
			else if (dbParagraph.Seq > prev)
			{
				prev = dbParagraph.Seq;
			}

			prev += TtmlDocument.Increment;
		}
	}

	public void RemoveUnusedRegionsAndStyles()
	{
		// Only direct paragraph references count, so a region or style named by no paragraph is
		// removed even when a style attribute on a region, style, div or body still names it.
		bool updateLayout = false;
		foreach (var region in this.Regions.ToList())
		{
			var occurrences = this._paragraphWrappers.FirstOrDefault(pw =>
				pw.Region == region.Attribute(TtmlNamespaces.Xml + "id")?.Value);
			if (occurrences == null)
			{
				region.Remove();
				updateLayout = true;
			}
		}

		bool updateStyling = false;
		foreach (var style in this.Styles.ToList())
		{
			var occurrences = this._paragraphWrappers.FirstOrDefault(pw =>
				pw.Style == style.Attribute(TtmlNamespaces.Xml + "id")?.Value);
			if (occurrences == null)
			{
				style.Remove();
				updateStyling = true;
			}
		}

		if (updateLayout)
		{
			this.UpdateDbLayout();
		}

		if (updateStyling)
		{
			this.UpdateDbStyling();
		}
	}

	public void SnapTimesToFrames(double frameRate)
	{
		if (frameRate <= 0) return;

		double frameDuration = 1 / frameRate;
		HashSet<ParagraphId> tightPairs = new();

		// Pairs overlapping by less than one frame are noted before rounding, since afterward such
		// an overlap is zero or a whole frame and can't be told apart.
		foreach (var (current, next) in this.AdjacentTimedPairs())
		{
			float overlap = current.End!.Value - next.Begin!.Value;
			if (overlap > 0 && overlap < frameDuration)
			{
				tightPairs.Add(current.Id);
			}
		}

		foreach (var wrapper in this._paragraphWrappers)
		{
			if (wrapper.Begin != null)
			{
				// Each time is rounded to the nearest frame, halves away from zero: at 25 fps,
				// 1.013 s is 25.325 frames, rounded to 25, giving 1.0 s.
				wrapper.Begin = SnapToFrame(wrapper.Begin.Value, frameRate);
			}

			if (wrapper.End != null)
			{
				wrapper.End = SnapToFrame(wrapper.End.Value, frameRate);
			}
		}

		// The noted pairs are then trimmed so the current paragraph ends where the next one
		// begins.
		foreach (var (current, next) in this.AdjacentTimedPairs())
		{
			if (tightPairs.Contains(current.Id))
			{
				TryJoin(current, next);
			}
		}
	}

	public void JoinOverlaps(double tolerance)
	{
		// Overlaps up to and including the tolerance are trimmed; larger overlaps are left.
		if (tolerance <= 0) return;

		foreach (var (current, next) in this.AdjacentTimedPairs())
		{
			float overlap = current.End!.Value - next.Begin!.Value;
			if (overlap > 0 && overlap <= tolerance)
			{
				TryJoin(current, next);
			}
		}
	}

	private static bool TryJoin(PElementWrapper current, PElementWrapper next)
	{
		// Only trims a real overlap, and not when the next paragraph begins at or before the
		// current one, which would put the current End at or before its Begin.
		if (current.End <= next.Begin) return false;
		if (next.Begin <= current.Begin) return false;

		current.End = next.Begin;
		return true;
	}

	private static float SnapToFrame(float time, double frameRate)
	{
		return (float)(Math.Round(time * frameRate, MidpointRounding.AwayFromZero) / frameRate);
	}

	private IEnumerable<(PElementWrapper Current, PElementWrapper Next)> AdjacentTimedPairs()
	{
		// Consecutive pairs in list order; the sequence ends at the first paragraph lacking Begin
		// or End, so later pairs are not produced.
		for (int i = 0; i + 1 < this._paragraphWrappers.Count; i++)
		{
			var current = this._paragraphWrappers[i];
			var next = this._paragraphWrappers[i + 1];
			if (current.Begin == null || current.End == null) yield break;
			if (next.Begin == null || next.End == null) yield break;

			yield return (current, next);
		}
	}

	/// <summary>
	/// Joins overlaps shorter than one frame by ending the current paragraph where the next one begins.
	/// e.g "current.End = 1.003 and next.Begin = 1.000, with frame rate 30, current.End becomes 1.000"
	/// </summary>
	public IEnumerable<ParagraphId> JoinSubFrameOverlaps(IEnumerable<ParagraphId> sourceIds, double frameRate)
	{
		List<ParagraphId> updated = new();
		if (frameRate <= 0) return updated;

		double frameDuration = 1 / frameRate;
		HashSet<ParagraphId> requested = new HashSet<ParagraphId>(sourceIds);

		foreach (var (current, next) in this.AdjacentTimedPairs())
		{
			// A pair is handled when either paragraph was requested; only the current paragraph's
			// End changes, and it is persisted.
			if (!requested.Contains(current.Id) && !requested.Contains(next.Id)) continue;

			float overlap = current.End!.Value - next.Begin!.Value;
			if (overlap <= 0 || overlap >= frameDuration) continue;
			if (!TryJoin(current, next)) continue;

			this.UpdateParagraph(current);
			updated.Add(current.Id);
		}

		return updated;
	}

	/// <summary>
	/// Joins overlap and sets a paragraph to be a minimum of gapTime from the next
	/// paragraph
	/// </summary>
	/// <param name="id">ID</param>
	/// <param name="minGap">Minimum gap time allowed</param>
	/// <returns>The ID of the updated paragraph or null if nothing happened.</returns>
	public ParagraphId? SetGapTime(ParagraphId id, float minGap, float maxGap)
	{
		const double epsilon = 0.001;
		int ix = this._paragraphWrappers.FindIndex(pw=>pw.Id == id);
		if (ix < 0 || ix + 1 >= this._paragraphWrappers.Count) 
			return null;

		var current = this._paragraphWrappers[ix];
		var next = this._paragraphWrappers[ix + 1];
		if (current == null || next == null || current.End == null || next.Begin == null) 
			return null;
		// Paragraphs sharing identical timing with the next one, like split pieces, are left
		// alone.
		if (current.Begin == next.Begin && current.End == next.End) 
			return null;

		// A gap wider than maxGap by more than a thousandth of a second is left alone; a maxGap of
		// 0 or less turns this check off.
		if (maxGap > 0 && (next.Begin - current.End) - maxGap > epsilon) 
			return null;

		// The new End must stay after the paragraph's Begin.
		if ((next.Begin - minGap) <= current.Begin) 
			return null;

		// next.Begin 5.0 with minGap 0.2 sets End to 4.8, whether the paragraph overlapped the
		// next one or ended earlier within maxGap.
		current.End = next.Begin - minGap;
		this.UpdateParagraph(current);
		return id;
	}

	/// <summary>
	/// Breaks the paragraph according to line length and line height constrains set in TTML UI.
	/// </summary>
	public void MoveLineBreak(ParagraphId id, int cursor, bool up, int maxLineLength, int maxLineCount)
	{
		var paragraph = this.GetParagraphWrapper(id);
		// An unknown id is ignored.
		if (paragraph == null) return;

		XElement ttml = TTMLFormatting.MoveLineBreak(paragraph.XElement, cursor, up, maxLineLength, maxLineCount);
		this.UpdateParagraph(paragraph.Id, ttml.ToString(SaveOptions.DisableFormatting));
	}

	public IEnumerable<ParagraphId> ChangeCase(IEnumerable<ParagraphId> sourceIds, ChangeCaseMode mode)
	{
		List<ParagraphId> updated = new();
		foreach (var id in sourceIds)
		{
			var paragraph = this.GetParagraphWrapper(id);
			var (changed, newContent) = TTMLFormatting.ChangeCase(paragraph.XElement, mode);
			// Only paragraphs whose case changed are rewritten and reported.
			if (changed)
			{
				this.UpdateParagraph(paragraph.Id, newContent.ToString(SaveOptions.DisableFormatting));
				updated.Add(paragraph.Id);
			}
		}

		return updated;
	}

	/// <summary>
	/// Checks if two region extent (or origin) values are equal, first splitting them into
	/// their "w h" components, then checking to make sure the percentage values don't differ
	/// by more than 0.01.
	/// </summary>
	/// <param name="a">First value</param>
	/// <param name="b">Second value</param>
	private bool FuzzyCompareExtentValues(string? a, string? b)
	{
		// Two nulls are equal; otherwise both "w h" values must parse, and "10% 80%" equals
		// "10.004% 80%" since each part differs by at most 0.01.
		if (a == null && b == null) return true;
		if (a == null || b == null) return false;

		var aParts = a.Split(' ');
		var bParts = b.Split(' ');

		if (!double.TryParse(aParts[0].TrimEnd('%'), out var aWidth) ||
		    !double.TryParse(aParts[1].TrimEnd('%'), out var aHeight)) return false;
		if (!double.TryParse(bParts[0].TrimEnd('%'), out var bWidth) ||
		    !double.TryParse(bParts[1].TrimEnd('%'), out var bHeight)) return false;

		if (Math.Abs(aWidth - bWidth) > .01 || Math.Abs(aHeight - bHeight) > .01) return false;
		return true;
	}

	public IEnumerable<ParagraphId> SetVerticalRow(IEnumerable<ParagraphId> ids, string row)
	{
		List<ParagraphId> updated = new();
		bool updatedLayout = false;

		foreach (var id in ids)
		{
			var paragraphWrapper = this.GetParagraphWrapper(id);
			// get region
			var regionName = paragraphWrapper.Region;
			var region = this.Regions.FirstOrDefault(r => r.Attribute(TtmlNamespaces.Xml + "id")?.Value == regionName);
			// Every paragraph's region must exist in the layout; otherwise an exception names the
			// paragraph and region.
			if (region == null)
			{
				// shouldn't be possible
				throw new Exception($"paragraph {id} has invalid region {regionName}");
			}

			// get origin
			var origin =
				region?.Attribute(TtmlNamespaces.Tts + "origin")?.Value?.Split(' ')
					.Select(s => double.Parse(s.TrimEnd('%')) / 100.0)
					.ToArray() ?? new[] { .1, .1 };
			// get extents
			var extents =
				region?.Attribute(TtmlNamespaces.Tts + "extent")?.Value?.Split(' ')
					.Select(s => double.Parse(s.TrimEnd('%')) / 100.0).ToArray() ?? new[] { .8, .8 };
			// origin and extent hold fractions, "10% 80%" read as 0.1 and 0.8, with the default
			// box when an attribute is missing; displayAlign starts as before and only the bottom
			// cases change it.
			string displayAlign = "before";
			// move region
			if (row.Equals("Top", StringComparison.InvariantCultureIgnoreCase))
			{
				// Top and Bottom use the same vertical box, origin 10% and height 80%, and differ
				// only in displayAlign; the horizontal origin and width are kept.
				origin = new[] { origin[0], .1 };
				extents = new[] { extents[0], .8 };
			}
			else if (row.Equals("Bottom", StringComparison.InvariantCultureIgnoreCase))
			{
				origin = new[] { origin[0], .1 };
				extents = new[] { extents[0], .8 };
				displayAlign = "after";
			}
			else if (int.TryParse(row, out var resultRow) && resultRow < 8)
			{
				// make 7 rows
				double rowHeight = .8 / 15.0;
				// Rows below 8 are 0.8 / 15 high counted from the top: row 3 gives origin 0.1 + 2
				// × 0.0533 ≈ 20.67% and height 0.9 − 0.2067 ≈ 69.33%.
				var newRow = .1 + ((resultRow - 1) * rowHeight);
				origin = new[] { origin[0], newRow };
				extents = new[] { extents[0], .9 - newRow };
			}
			else if (int.TryParse(row, out resultRow) && resultRow <= 15)
			{
				// rows counted from the bottom
				double rowHeight = .8 / 15.0;
				// Rows 8 to 15 keep origin 10% and shrink the height from the bottom: row 10 gives
				// 0.8 − 5 × 0.0533 ≈ 53.33% with content aligned after.
				var newRow = .8 - ((15 - resultRow) * rowHeight);
				origin = new[] { origin[0], .1 };
				extents = new[] { extents[0], newRow };
				displayAlign = "after";
			}
			else
			{
				// Any other value, a non-number or a row above 15, is rejected.
				throw new ArgumentOutOfRangeException("Invalid row value: " + row);
			}

			// Written back as percentages with two decimals, so 0.20667 becomes "20.67%".
			string originS = $"{origin[0] * 100.0:F2}% {origin[1] * 100.0:F2}%";
			string extentS = $"{extents[0] * 100.0:F2}% {extents[1] * 100.0:F2}%";
			// A region already at this position and alignment needs no change, and the paragraph
			// is not rewritten.
			if (
				this.FuzzyCompareExtentValues(region.Attribute(TtmlNamespaces.Tts + "origin")?.Value, originS) &&
				this.FuzzyCompareExtentValues(region.Attribute(TtmlNamespaces.Tts + "extent")?.Value, extentS) &&
				(region.Attribute(TtmlNamespaces.Tts + "displayAlign")?.Value == displayAlign ||
				 region.Attribute(TtmlNamespaces.Tts + "displayAlign") == null && displayAlign == "before")
			)
			{
				// no changes
				continue;
			}

			// find a matching region - use the fuzzed comparison against origin and extent
			// and compare displayAlign
			var possibleMatch = this.Regions.FirstOrDefault(r =>
				this.FuzzyCompareExtentValues(r.Attribute(TtmlNamespaces.Tts + "origin")?.Value, originS) &&
				this.FuzzyCompareExtentValues(r.Attribute(TtmlNamespaces.Tts + "extent")?.Value, extentS) &&
				(r.Attribute(TtmlNamespaces.Tts + "displayAlign")?.Value == displayAlign ||
				 r.Attribute(TtmlNamespaces.Tts + "displayAlign") == null && displayAlign == "before") &&
				r.Attribute(TtmlNamespaces.Tts + "writingMode")?.Value ==
				region.Attribute(TtmlNamespaces.Tts + "writingMode")?.Value &&
				r.Attribute(TtmlNamespaces.Tts + "fillColor")?.Value ==
				region.Attribute(TtmlNamespaces.Tts + "fillColor")?.Value &&
				r.Attribute(TtmlNamespaces.Tts + "displayMode")?.Value ==
				region.Attribute(TtmlNamespaces.Tts + "displayMode")?.Value
			);
			// An existing region with the same box within 0.01 percent, the same alignment and the
			// same writingMode, fillColor and displayMode is reused.
			if (possibleMatch != null)
			{
				// update the paragraph's region
				paragraphWrapper.Region = possibleMatch.Attribute(TtmlNamespaces.Xml + "id")?.Value;
			}
			else
			{
				// make a new region
				XElement newRegion = new(TtmlNamespaces.Ttml + "region",
					new XAttribute(TtmlNamespaces.Xml + "id", "Row_" + row),
					new XAttribute(TtmlNamespaces.Tts + "origin", originS),
					new XAttribute(TtmlNamespaces.Tts + "extent", extentS),
					new XAttribute(TtmlNamespaces.Tts + "displayAlign", displayAlign));
				// Otherwise a region named Row_ plus the row value is added, carrying over
				// writingMode, fillColor and displayMode from the old region.
				if (region.Attribute(TtmlNamespaces.Tts + "writingMode") != null)
				{
					newRegion.Add(new XAttribute(TtmlNamespaces.Tts + "writingMode",
						region.Attribute(TtmlNamespaces.Tts + "writingMode")?.Value));
				}

				if (region.Attribute(TtmlNamespaces.Tts + "fillColor") != null)
				{
					newRegion.Add(new XAttribute(TtmlNamespaces.Tts + "fillColor",
						region.Attribute(TtmlNamespaces.Tts + "fillColor")?.Value));
				}

				if (region.Attribute(TtmlNamespaces.Tts + "displayMode") != null)
				{
					newRegion.Add(new XAttribute(TtmlNamespaces.Tts + "displayMode",
						region.Attribute(TtmlNamespaces.Tts + "displayMode")?.Value));
				}

				this.Layout.Add(newRegion);

				// assign the updated region to the paragraph
				paragraphWrapper.Region = newRegion.Attribute(TtmlNamespaces.Xml + "id")?.Value;
				updatedLayout = true;
			}

			// The paragraph row is rewritten either way; the layout row only when a region was
			// added.
			this.UpdateParagraph(paragraphWrapper.Id, paragraphWrapper.XElement.ToString(SaveOptions.DisableFormatting));
			updated.Add(paragraphWrapper.Id);
		}

		if (updatedLayout)
		{
			this.UpdateDbLayout();
		}

		return updated;
	}

	public IEnumerable<ParagraphId> SubstituteCharacters(IEnumerable<ParagraphId> sourceIds,
		IEnumerable<(string, string)> rules, CaptionsConfiguration configuration, string replacement)
	{
		List<ParagraphId> updated = new List<ParagraphId>();
		foreach (var paragraphId in sourceIds)
		{
			var paragraph = this.GetParagraphWrapper(paragraphId);
			// returns whether content changed
			bool contentChanged = TTMLFormatting.SubstituteCharacters(paragraph.XElement, configuration, replacement,
				rules);
			// update paragraph
			if (contentChanged)
			{
				this.UpdateParagraph(paragraph.Id, paragraph.XElement.ToString(SaveOptions.DisableFormatting));
				updated.Add(paragraph.Id);
			}
		}

		return updated;
	}

	public (IReadOnlyList<ParagraphId> Updated, int Substitutions) ApplyProfanitySubstitutes(
		IEnumerable<ParagraphId> sourceIds, ProfanityFilter filter)
	{
		List<ParagraphId> updated = new();
		int substitutions = 0;
		foreach (var paragraphId in sourceIds)
		{
			var paragraph = this.GetParagraphWrapper(paragraphId);
			if (paragraph == null) continue;

			// The filter changes the element in place and returns how many substitutions it made;
			// paragraphs with none are not rewritten.
			var count = filter.ApplyToParagraph(paragraph.XElement);
			if (count <= 0) continue;

			this.UpdateParagraph(paragraph.Id, paragraph.XElement.ToString(SaveOptions.DisableFormatting));
			updated.Add(paragraph.Id);
			substitutions += count;
		}

		return (updated, substitutions);
	}

	public IEnumerable<ParagraphId> SetAlignment(IEnumerable<ParagraphId> sourceIds, string? vertical, string? horizontal)
	{
		List<ParagraphId> updated = new();
		foreach (var id in sourceIds)
		{
			var paragraph = this.GetParagraphWrapper(id);
			var anyChange = false;
			// vertical is a region id and horizontal a textAlign value; an empty value leaves that
			// side unchanged.
			if (!string.IsNullOrEmpty(vertical) && paragraph.Region != vertical)
			{
				paragraph.Region = vertical;
				anyChange = true;
			}

			if (!string.IsNullOrEmpty(horizontal) && paragraph.TextAlign != horizontal)
			{
				paragraph.TextAlign = horizontal;
				anyChange = true;
			}

			if (anyChange)
			{
				this.UpdateParagraph(paragraph);
				updated.Add(id);
			}
		}

		return updated;
	}

	public IEnumerable<ParagraphId> ClearTextStyle(IEnumerable<ParagraphId> sourceIds)
	{
		List<ParagraphId> updated = new();
		foreach (var id in sourceIds)
		{
			var pw = this.GetParagraphWrapper(id);
			var (changed, content) = TTMLFormatting.ClearTextStyle(pw.XElement);
			// defaultStyle is used when a style with that id exists; otherwise the first style's
			// id, which is null when the document has no styles.
			string defaultStyleId = "defaultStyle";
			// if the default style doesn't exist anywhere, set to whatever the first style is
			if (!this.Styles.Any(s =>
				    s.Attribute(TtmlNamespaces.Xml + "id")?.Value == defaultStyleId))
			{
				defaultStyleId = this.Styles.FirstOrDefault()?.Attribute(TtmlNamespaces.Xml + "id")?.Value;
			}

			if (pw.Style != defaultStyleId)
			{
				pw.Style = defaultStyleId;
				changed = true;
			}

			if (changed)
			{
				this.UpdateParagraph(pw.Id, content.ToString(SaveOptions.DisableFormatting));
				updated.Add(id);
			}
		}

		return updated;
	}

	public IEnumerable<ParagraphId> SetDisplayMode(IEnumerable<ParagraphId> sourceIds, DisplayMode mode)
	{
		List<ParagraphId> updated = new();
		foreach (var id in sourceIds)
		{
			var pw = this.GetParagraphWrapper(id);
			// The display mode of the paragraph's current region, pop-on when unset.
			var currentMode = this.Regions
				.FirstOrDefault(r => r.Attribute(TtmlNamespaces.Xml + "id")?.Value == pw.Region)
				?.Attribute(TtmlNamespaces.Obratia + "ccmode")?.Value
			                  ?? "po";

			// no-op if already in the requested mode
			if (mode.ToString() == currentMode) continue;

			// create for the paragraph the new display mode
			var newRegion = this.GetOrCreateRegion(pw.Region, mode.ToString());
			// The paragraph is saved only when it ends up in a different region.
			if (newRegion != pw.Region)
			{
				pw.Region = newRegion;
				this.UpdateParagraph(pw);
				updated.Add(id);
			}
		}

		return updated;
	}

	public string GetOrCreateRegion(string id, string mode)
	{
		var old = this.Regions.FirstOrDefault(r => r.Attribute(TtmlNamespaces.Xml + "id")?.Value == id);

		// A region matches when its origin, extent, displayAlign, writingMode and fillColor equal
		// the old region's and its ccmode equals the mode, a missing ccmode counting as po.
		var matches = this.Regions.FirstOrDefault(r =>
			r.Attribute(TtmlNamespaces.Tts + "origin")?.Value == old.Attribute(TtmlNamespaces.Tts + "origin")?.Value &&
			r.Attribute(TtmlNamespaces.Tts + "extent")?.Value == old.Attribute(TtmlNamespaces.Tts + "extent")?.Value &&
			r.Attribute(TtmlNamespaces.Tts + "displayAlign")?.Value ==
			old.Attribute(TtmlNamespaces.Tts + "displayAlign")?.Value &&
			r.Attribute(TtmlNamespaces.Tts + "writingMode")?.Value ==
			old.Attribute(TtmlNamespaces.Tts + "writingMode")?.Value &&
			r.Attribute(TtmlNamespaces.Tts + "fillColor")?.Value ==
			old.Attribute(TtmlNamespaces.Tts + "fillColor")?.Value &&
			(r.Attribute(TtmlNamespaces.Obratia + "ccmode")?.Value == mode ||
			 r.Attribute(TtmlNamespaces.Obratia + "ccmode") == null && mode == "po")
		);

		if (matches != null)
		{
			return matches.Attribute(TtmlNamespaces.Xml + "id").Value;
		}

		// create new
		var newRegion = new XElement(old);
		// With no match, the old region is copied with the new ccmode under a Custom_ name.
		newRegion.SetAttributeValue(TtmlNamespaces.Obratia + "ccmode", mode);
		var count = 1;
		string newName = "Custom_1";
		// see if it is already custom and only used once, if so just replace
		if (id.StartsWith("Custom_") && this._paragraphWrappers.Count(p => p.Region == id) == 1)
		{
			// A Custom_ region used by this paragraph alone is replaced: the old one is removed
			// and its name reused.
			newName = id;
			old.Remove();
		}

		// Otherwise the first free Custom_ name is taken, so with Custom_1 and Custom_2 in use the
		// new region is Custom_3.
		while (this.Regions.Any(r => r.Attribute(TtmlNamespaces.Xml + "id")?.Value == newName))
		{
			newName = $"Custom_{++count}";
		}

		newRegion.SetAttributeValue(TtmlNamespaces.Xml + "id", newName);
		this.Layout.Add(newRegion);
		this.UpdateDbLayout();
		return newName;
	}

	public override string ToString()
	{
		// OmitDuplicateNamespaces leaves out namespace declarations already in scope from an
		// ancestor.
		return this._document.ToString(SaveOptions.DisableFormatting | SaveOptions.OmitDuplicateNamespaces);
	}

	/// <summary>
	/// Each member's name is the text compared with and written to the ccmode region attribute by
	/// SetDisplayMode and GetOrCreateRegion.
	/// </summary>
	public enum DisplayMode
	{
		po,
		pa,
		ru2,
		ru3,
		ru4
	}

	public enum ChangeCaseMode
	{
		Upper,
		Lower
	}

	/// <summary>
	/// One word of ReformatParagraphs' flattened text: its source paragraph, its offset and length
	/// in that paragraph's plain text, length counting any appended separator, and its estimated
	/// times.
	/// </summary>
	private record TimedWord(
		string word,
		ParagraphId id,
		int start,
		int length,
		float? Begin,
		float? End);
}
