using System.Text;
using Obratia.Stanza.CaptionSegmentation;
using Obratia.Stanza.PlainTextImport;
using Xunit;

namespace Obratia.Tests;

public class CaptionSegmentationTests
{
    private const string Text =
        "Good evening. Mr. Smith told the council on Tuesday that the new bridge would open next spring, " +
        "two years later than planned. The mayor of Springfield said the delay was regrettable.";

    // L1: sentences are broken into caption blocks of at most two lines within the line-length limit.
    [Fact]
    public void SegmentsSentencesIntoBlocksWithinTheLimits()
    {
        var constraints = new SegmentationConstraints { MaxLineLength = 32, MaxLineCount = 2 };
        var blocks = DpCaptionSegmenter.For("en-US").Segment(AtomBuilder.FromText(Text), constraints, CostWeights.Default);

        Assert.True(blocks.Count >= 3);
        Assert.All(blocks, b => Assert.InRange(b.Lines.Count, 1, 2));
        Assert.All(blocks.SelectMany(b => b.Lines), l => Assert.InRange(l.Width, 1, 32));
        Assert.Equal(Text, string.Join(" ", blocks.Select(b => b.Text.Replace('\n', ' '))));
        // Sentence ends close blocks: no block holds the end of one sentence and the start of the next.
        Assert.EndsWith("evening.", blocks[0].Text);

        // Atoms without separators (a script written without spaces) fill whole lines: twenty
        // one-character atoms make one block of two full 10-character lines.
        var unspaced = "今日はとても良い天気ですね明日も晴れます".Select(c => new Atom(c.ToString()) { Separator = "" }).ToList();
        var block = Assert.Single(DpCaptionSegmenter.For("ja").Segment(unspaced, constraints with { MaxLineLength = 10 }, CostWeights.Default));
        Assert.Equal(new[] { 10, 10 }, block.Lines.Select(l => l.Width));

        // An atom's separator goes after it: an empty one glues the atom to the next word, on an
        // 11-character line too.
        var glued = new[] { new Atom("(") { Separator = "" }, new Atom("laughs") { Separator = "" }, new Atom(")"), new Atom("ok") };
        var gluedBlock = Assert.Single(DpCaptionSegmenter.For("en").Segment(glued, constraints with { MaxLineLength = 11, MaxLineCount = 1 }, CostWeights.Default));
        Assert.Equal(("(laughs) ok", 11), (gluedBlock.Text, gluedBlock.Lines[0].Width));
    }

    // L1: plain text is imported as caption paragraphs, lines separated by "\n", within the limits.
    [Fact]
    public void ImportsPlainTextAsCaptionParagraphs()
    {
        var config = PlainTextImportConfig.Default with { Language = "en", CharactersPerLine = 28, LinesPerCaption = 2 };
        foreach (var useSegmenter in new[] { true, false })
        {
            using var stream = new MemoryStream(Encoding.UTF8.GetBytes(Text));
            var paragraphs = PlainTextParser.ParsePlainTextToParagraphs(stream, config with { UseCaptionSegmenter = useSegmenter }).ToList();

            Assert.True(paragraphs.Count >= 4);
            Assert.All(paragraphs.SelectMany(p => p.Split('\n')), l => Assert.InRange(l.Length, 1, 28));
            Assert.Equal(Text, string.Join(" ", paragraphs.Select(p => p.Replace('\n', ' '))));
        }
    }

    // Abbreviations keep words together: a title before a name ends no sentence and no line is cut
    // after it.
    [Theory]
    [InlineData("en", "Mr.", "Smith", "We asked Mr. Smith and Dr. Jones about it.")]
    [InlineData("es", "Sra.", "García", "Hablamos con la Sra. García y el Dr. López ayer.")]
    [InlineData("fr", "Mme", "Martin", "Nous avons vu M. Dupont et Mme Martin hier soir.")]
    public void TitlesKeepTheNameOnTheSameLine(string language, string title, string name, string text)
    {
        Assert.False(LanguageSupport.CostModelFor(language).EndsSentence(title, name));

        var constraints = new SegmentationConstraints { MaxLineLength = 20, MaxLineCount = 2 };
        var lines = DpCaptionSegmenter.For(language).Segment(AtomBuilder.FromText(text), constraints, CostWeights.Default)
            .SelectMany(b => b.Lines).ToList();
        Assert.True(lines.Count >= 2);
        Assert.DoesNotContain(lines, l => l.Text.EndsWith(title));
    }

    // Mid-sentence and number-scoped abbreviations: "etc." and "No. 5" end no sentence, but "No."
    // before a word does; a capitalised sentence opener after an abbreviation does start a sentence.
    [Fact]
    public void AbbreviationPeriodsAreReadInContext()
    {
        var en = LanguageSupport.CostModelFor("en");
        Assert.False(en.EndsSentence("etc.", "Smith"));
        Assert.True(en.EndsSentence("etc.", "The"));
        Assert.False(en.EndsSentence("No.", "5"));
        Assert.True(en.EndsSentence("no.", "Smith"));
        Assert.False(en.EndsSentence("U.S.", "Senate"));
        Assert.Equal(LanguageSupportClass.Lexicon, LanguageSupport.ClassOf("fr-CA"));
        Assert.Equal(LanguageSupportClass.PunctuationOnly, LanguageSupport.ClassOf("de"));
        Assert.Equal(LanguageSupportClass.NoWordBoundaries, LanguageSupport.ClassOf("ja"));
    }
}
