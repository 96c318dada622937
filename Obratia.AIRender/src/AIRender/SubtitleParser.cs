using System.IO;
using System.Text.Json;
using System.Text.RegularExpressions;
using Serilog;

namespace AIRender
{
/// <summary>A timed piece of subtitle or transcript text.</summary>
public record SubtitleChunk(string Text, double StartSeconds, double EndSeconds);

/// <summary>
/// Parses subtitle files (.srt/.vtt) and STT result JSON files into SubtitleChunk records.
///
/// Parse() picks the subtitle parser by file extension; ParseJsonTranscript() is for
/// STT results (.json). Both produce the same SubtitleChunk type.
/// </summary>
public static class SrtParser
{
/// <summary>
/// Looks for a subtitle next to the video with the same base name, trying .srt before .vtt, so when
/// both exist the .srt wins. Returns null when neither exists.
/// </summary>
public static string? FindAlongsideVideo(string videoFilePath)
{
	foreach (string subtitleExt in new[] { ".srt", ".vtt" })
	{
		string candidate = Path.ChangeExtension(videoFilePath, subtitleExt);
		if (File.Exists(candidate))
		{
			return candidate;
		}
	}
	return null;
}

/// <summary>
/// Any extension other than .vtt, including none, goes to the SRT parser. The extension check
/// ignores case.
/// </summary>
public static List<SubtitleChunk> Parse(string filePath)
{
	string extension = Path.GetExtension(filePath).ToLowerInvariant();
	string content = File.ReadAllText(filePath);
	return extension == ".vtt" ? ParseVtt(content) : ParseSrt(content);
}

public static List<SubtitleChunk> ParseSrt(string content)
{
	var chunks = new List<SubtitleChunk>();
	// Subtitle blocks are separated by blank lines
	string[] blocks = Regex.Split(content.Trim(), @"\r?\n\s*\r?\n");

	foreach (string block in blocks)
	{
		// Splitting on '\n' and trimming each entry also drops a trailing '\r' from CRLF files.
		string[] lines = block.Trim().Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
		// A block needs a timing line and at least one text line, so single-line blocks are
		// dropped.
		if (lines.Length < 2) continue;

		// Find the timing line (contains "-->")
		int timingIdx = -1;
		for (int i = 0; i < lines.Length; i++)
		{
			if (lines[i].Contains("-->")) { timingIdx = i; break; }
		}
		if (timingIdx < 0) continue;
		// The first "-->" line decides the block; if it does not match the timing pattern, the
		// whole block is skipped.
		if (!TryParseSrtTiming(lines[timingIdx], out double start, out double end)) continue;

		// Only lines after the timing line become text, so an index line above it is never
		// included. Multi-line cues are joined with spaces.
		string text = string.Join(" ", lines[(timingIdx + 1)..]).Trim();
		// Strip HTML/SSML tags: <b></b>, <i></i>, <u></u>, <font ...>
		text = Regex.Replace(text, @"<[^>]+>", "").Trim();
		if (string.IsNullOrWhiteSpace(text)) continue;

		chunks.Add(new SubtitleChunk(text, start, end));
	}

	return chunks;
}

public static List<SubtitleChunk> ParseVtt(string content)
{
	// Strip WEBVTT header, NOTE blocks, and REGION/STYLE blocks.
	// NOTE blocks in particular can contain arrow sequences ("-->") that would
	// otherwise be mistaken for real timing lines by ParseSrt's block logic.
	content = Regex.Replace(content, @"^WEBVTT[^\r\n]*", "", RegexOptions.Multiline);
	// The removed block runs until the first blank line, because each continuation must be a
	// non-empty line.
	content = Regex.Replace(content, @"^(NOTE|REGION|STYLE)[^\r\n]*(\r?\n[^\r\n]+)*", "", RegexOptions.Multiline);
	// VTT uses period for ms: 00:00:01.000  →  00:00:01,000 (ParseSrt expects comma)
	// VTT may omit the hours part: 00:01.000  →  00:00:01.000
	content = Regex.Replace(content, @"(?<![\d:])(\d{2}:\d{2}\.\d{3})", "00:$1");
	content = Regex.Replace(content, @"(\d{2}:\d{2}:\d{2})\.(\d{3})", "$1,$2");
	// After this conversion the text is SRT-shaped, so cue identifiers and blank-line separation
	// go through the same block logic.
	return ParseSrt(content);
}

// ── JSON transcript (SttResult format) ──────────────────────────────────

/// <summary>
/// Parses an STT result JSON file into SubtitleChunk records.
/// Entries without text are skipped; missing Start defaults to 0 and
/// missing End to Start + 2 seconds.
/// </summary>
public static List<SubtitleChunk> ParseJsonTranscript(string jsonPath)
{
	if (!File.Exists(jsonPath))
	{
		// A missing file gives an empty list rather than an exception. Malformed JSON still throws
		// from JsonDocument.Parse.
		return [];
	}

	using JsonDocument doc = JsonDocument.Parse(File.ReadAllText(jsonPath));

	// STT result files are a JSON array of segment objects
	JsonElement root = doc.RootElement;

	// Some STT tools wrap results: { "results": [...] } or { "segments": [...] }
	JsonElement results;
	if (root.ValueKind == JsonValueKind.Array)
	{
		results = root;
	}
	else if (root.TryGetProperty("results", out JsonElement r))
	{
		results = r;
	}
	else if (root.TryGetProperty("segments", out JsonElement s))
	{
		results = s;
	}
	else
	{
		return [];
	}

	// A "results" or "segments" property that is not an array yields no chunks.
	if (results.ValueKind != JsonValueKind.Array)
	{
		return [];
	}

	var chunks = new List<SubtitleChunk>();
	foreach (JsonElement entry in results.EnumerateArray())
	{
		// PascalCase (from [JsonPropertyName] in SttResult) or camelCase
		string text = entry.TryGetProperty("Text", out JsonElement t)
			? t.GetString() ?? ""
			: entry.TryGetProperty("text", out JsonElement tl) ? tl.GetString() ?? "" : "";
		if (string.IsNullOrWhiteSpace(text)) continue;

		// GetDouble throws if the property is not a JSON number, and this aborts the whole file.
		double start = entry.TryGetProperty("Start", out JsonElement sEl) ? sEl.GetDouble()
		             : entry.TryGetProperty("start", out JsonElement sLc) ? sLc.GetDouble() : 0;
		// With no end field, the end is start + 2.0; for example start 12.5 gives end 14.5.
		double end   = entry.TryGetProperty("End", out JsonElement eEl) ? eEl.GetDouble()
		             : entry.TryGetProperty("end", out JsonElement eLc) ? eLc.GetDouble() : start + 2.0;

		chunks.Add(new SubtitleChunk(text.Trim(), start, end));
	}

	return chunks;
}

// ── Timing parser ──────────────────────────────────────────────────────

private static bool TryParseSrtTiming(string line, out double start, out double end)
{
	start = end = 0;
	Match m = SrtTimingRx.Match(line);
	if (!m.Success) return false;
	start = ToSeconds(m, 1);
	end   = ToSeconds(m, 5);
	return true;
}

/// <summary>
/// groupBase is 1 for the start group and 5 for the end group; each time uses four consecutive
/// groups.
/// </summary>
private static double ToSeconds(Match m, int groupBase)
{
	int h  = int.Parse(m.Groups[groupBase + 0].Value);
	int mn = int.Parse(m.Groups[groupBase + 1].Value);
	int s  = int.Parse(m.Groups[groupBase + 2].Value);
	int ms = int.Parse(m.Groups[groupBase + 3].Value);
	// For example 01:02:03,450 gives 3600 + 120 + 3 + 0.45 = 3723.45 seconds.
	return h * 3600 + mn * 60 + s + ms / 1000.0;
}

private static readonly Regex SrtTimingRx = new(
	@"(\d{1,2}):(\d{2}):(\d{2})[,.](\d{3})\s*-->\s*(\d{1,2}):(\d{2}):(\d{2})[,.](\d{3})",
	RegexOptions.Compiled);
}
}
