using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text;
using Serilog;

namespace AIRender
{
/// <summary>
/// Utility class for streaming CSV data from growing files, useful for monitoring
/// real-time transcription processes that write intervals incrementally.
/// </summary>
public static class StreamingCsvReader
{
/// <summary>
/// Monitors a growing CSV file and yields intervals as they are written.
/// This is useful for real-time transcription visualization where the subprocess
/// writes intervals incrementally to the CSV file.
/// </summary>
/// <param name="filePath">Path to the CSV file being monitored</param>
/// <param name="completionTimeout">Time to wait for new data before assuming process completion</param>
/// <param name="token">Cancellation token to stop monitoring</param>
/// <returns>Async enumerable of CsvInterval objects parsed from the CSV file</returns>
public static async IAsyncEnumerable<CsvInterval> ReadGrowingCsvAsync(
	string filePath,
	TimeSpan completionTimeout,
	[EnumeratorCancellation] CancellationToken token = default)
{
	// Wait for file to be created
	while (!File.Exists(filePath))
	{
		token.ThrowIfCancellationRequested();
		await Task.Delay(TimeSpan.FromMilliseconds(500), token);
	}

	// FileShare.ReadWrite lets the writer keep appending while this reader holds the file open.
	using var fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
	using var reader = new StreamReader(fileStream, Encoding.UTF8);

	// Wait for the header line to be written, then skip it
	while (true)
	{
		token.ThrowIfCancellationRequested();
		// The first line read is discarded as the header. If the file is still empty, keep
		// polling.
		if (await reader.ReadLineAsync(token) != null)
		{
			break;
		}
		await Task.Delay(TimeSpan.FromMilliseconds(500), token);
	}

	DateTime lastDataTime = DateTime.UtcNow;
	var pending = new StringBuilder();

	while (!token.IsCancellationRequested)
	{
		// At the current end of file this returns null instead of blocking, keeps any unterminated
		// text in pending, and a later call picks up newly appended text.
		string? line = await ReadCompleteLineAsync(reader, pending, token);
		if (line != null)
		{
			// An empty line still counts as data, so blank lines reset the timeout.
			lastDataTime = DateTime.UtcNow;

			if (string.IsNullOrWhiteSpace(line))
			{
				continue; // Skip empty lines
			}

			CsvInterval? interval = ParseCsvLine(line);
			if (interval != null)
			{
				yield return interval;
			}
		}
		else
		{
			// No new data available, check if we should give up waiting
			DateTime fileLastWriteTime = File.GetLastWriteTimeUtc(filePath);

			// The loop stops only when both the file's write time and the last line read are older
			// than completionTimeout. Either one alone keeps the loop polling.
			if (DateTime.UtcNow - fileLastWriteTime >= completionTimeout &&
				DateTime.UtcNow - lastDataTime >= completionTimeout)
			{
				// File hasn't been modified and we haven't found new data for timeout period
				Log.Information("StreamingCsvReader: no new data for {timeout}, assuming file complete", completionTimeout);
				if (!string.IsNullOrWhiteSpace(pending.ToString()))
				{
					CsvInterval? lastInterval = ParseCsvLine(pending.ToString().TrimEnd('\r'));
					if (lastInterval != null)
					{
						yield return lastInterval;
					}
				}
				break;
			}

			await Task.Delay(TimeSpan.FromMilliseconds(500), token);
		}
	}
}

/// <summary>
/// Reads one newline-terminated line; returns null at end of file, keeping partial text in pending.
/// </summary>
private static async Task<string?> ReadCompleteLineAsync(StreamReader reader, StringBuilder pending, CancellationToken token)
{
	var buffer = new char[1];
	while (await reader.ReadAsync(buffer.AsMemory(), token) > 0)
	{
		if (buffer[0] == '\n')
		{
			string line = pending.ToString();
			pending.Clear();
			return line.EndsWith('\r') ? line.Substring(0, line.Length - 1) : line;
		}
		pending.Append(buffer[0]);
	}
	return null;
}

/// <summary>
/// Parses a single CSV line into a CsvInterval object.
/// Expected CSV format: Text,Start,End,Confidence,StartTimeCode,ProfanityDetected,EndTimeCode,Speaker
/// </summary>
private static CsvInterval? ParseCsvLine(string line)
{
	// Simple CSV parsing that handles quoted fields with commas
	var fields = ParseCsvFields(line);

	// The eighth field, Speaker, is optional, so 7 fields are enough. Shorter lines are dropped
	// without logging.
	if (fields.Count < 7)
	{
		return null;
	}

	// A bad Start, End or Confidence number is logged and the line is skipped. ProfanityDetected
	// uses TryParse, so an unreadable value becomes false.
	try
	{
		return new CsvInterval
		{
			Text = fields[0],
			Start = double.Parse(fields[1], CultureInfo.InvariantCulture),
			End = double.Parse(fields[2], CultureInfo.InvariantCulture),
			Confidence = double.Parse(fields[3], CultureInfo.InvariantCulture),
			StartTimeCode = fields[4],
			ProfanityDetected = bool.TryParse(fields[5], out bool profanity) && profanity,
			EndTimeCode = fields[6],
			Speaker = fields.Count > 7 ? fields[7] : null
		};
	}
	catch (Exception ex)
	{
		Log.Warning("StreamingCsvReader: failed to parse CSV line: {line} - {error}", line, ex.Message);
		return null;
	}
}

/// <summary>
/// Simple CSV field parser that handles quoted strings and escaped quotes.
/// This is a light-weight alternative to the full CSV library for streaming scenarios.
/// </summary>
private static List<string> ParseCsvFields(string line)
{
	var fields = new List<string>();
	int pos = 0;

	// Using <= lets a trailing comma produce a final empty field; for example "a," gives ["a",
	// ""].
	while (pos <= line.Length)
	{
		if (pos == line.Length)
		{
			// Empty field at end
			fields.Add(string.Empty);
			break;
		}

		if (line[pos] == '"')
		{
			// Quoted field
			var field = new StringBuilder();
			pos++; // Skip opening quote

			while (pos < line.Length)
			{
				if (line[pos] == '"')
				{
					// Inside quotes, "" stands for one literal quote character.
					if (pos + 1 < line.Length && line[pos + 1] == '"')
					{
						// Escaped quote
						field.Append('"');
						pos += 2;
					}
					else
					{
						// End of quoted field
						pos++;
						break;
					}
				}
				else
				{
					field.Append(line[pos]);
					pos++;
				}
			}

			// Characters between a closing quote and the next comma are not skipped. They start
			// the next field instead.
			fields.Add(field.ToString());

			// Skip comma after quoted field
			if (pos < line.Length && line[pos] == ',')
			{
				pos++;
			}
		}
		else
		{
			// Unquoted field
			int commaIndex = line.IndexOf(',', pos);
			if (commaIndex == -1)
			{
				// Last field
				fields.Add(line.Substring(pos));
				break;
			}
			else
			{
				fields.Add(line.Substring(pos, commaIndex - pos));
				pos = commaIndex + 1;
			}
		}
	}

	return fields;
}
}
}
