using System.IO;
using Serilog;

namespace AIRender
{
/// <summary>
/// Embeds subtitle/transcript chunks and persists them, together with the time
/// window of each chunk, to a binary <c>.txt-bin</c> file.
/// </summary>
public static class SubtitleEmbedder
{
// ── Binary format version ───────────────────────────────────────────

/// <summary>
/// .txt-bin format version this build writes and reads.
/// </summary>
private const int Version = 1;

/// <summary>
/// Maximum concurrent embedding requests. Bounded to avoid
/// overwhelming the inference backend.
/// </summary>
private const int DefaultMaxConcurrent = 32;
/// <summary>
/// Text-based embedding of subtitles/transcripts.
/// Timestamps come from the subtitle chunks themselves.
/// </summary>
public static async Task EmbedAndSaveAsync(
	List<SubtitleChunk> chunks,
	string txtBinPath,
	IMultimodalEmbedder embedder,
	CancellationToken token)
{
	Log.Information("Embedding {n} subtitle chunks → {path}", chunks.Count, txtBinPath);

	// Embed in parallel with bounded concurrency
	var embeddings = new float[chunks.Count][];
	// At most 32 requests run at once, and fewer when there are fewer chunks.
	var semaphore = new SemaphoreSlim(Math.Min(DefaultMaxConcurrent, chunks.Count));
	var exceptions = new System.Collections.Concurrent.ConcurrentQueue<Exception>();

	await Task.WhenAll(Enumerable.Range(0, chunks.Count).Select(async index =>
	{
		await semaphore.WaitAsync(token);
		try
		{
			embeddings[index] = await embedder.EmbedTextAsync(chunks[index].Text, token);
		}
		catch (Exception ex)
		{
			// Failures are collected so every task finishes and releases the semaphore before
			// anything is thrown.
			exceptions.Enqueue(ex);
		}
		finally
		{
			semaphore.Release();
		}
	}));

	if (exceptions.Count > 0)
	{
		// The file is left as it was when any embedding fails.
		throw new AggregateException("One or more subtitle embedding requests failed.", exceptions);
	}

	// The file is created, or truncated, and the header is written only once every embedding has
	// succeeded, so a failure or cancellation leaves no file whose count does not match its records.
	using var writer = new BinaryWriter(File.Open(txtBinPath, FileMode.Create));
	writer.Write(Version);          // version
	writer.Write(chunks.Count);

	if (chunks.Count == 0)
	{
		Log.Information("Subtitle embedding complete. 0 chunks written to {path}", txtBinPath);
		return;
	}

	for (int i = 0; i < chunks.Count; i++)
	{
		var chunk = chunks[i];
		var embedding = embeddings[i];

		// Times are narrowed to float, which matches what Load reads back.
		writer.Write((float)chunk.StartSeconds);
		writer.Write((float)chunk.EndSeconds);
		// Each record stores its own vector length, so records do not need to share a dimension.
		writer.Write(embedding.Length);
		foreach (float f in embedding) writer.Write(f);
	}

	Log.Information("Subtitle embedding complete. {n} chunks written to {path}", chunks.Count, txtBinPath);
}

/// <summary>
/// Reads subtitle embeddings and their time windows from a .txt-bin file.
/// A file declaring an unsupported version is skipped.
/// </summary>
/// <param name="txtBinPath">absolute path to the .txt-bin file.</param>
public static List<(float Start, float End, float[] Embedding)> Load(string txtBinPath)
{
	var results = new List<(float Start, float End, float[] Embedding)>();
	if (!File.Exists(txtBinPath)) return results;

	using var reader = new BinaryReader(File.OpenRead(txtBinPath));

	int fileVersion = reader.ReadInt32();
	// Other versions give an empty list rather than an exception. A truncated file throws
	// EndOfStreamException.
	if (fileVersion != Version)
	{
		Log.Warning("Unsupported .txt-bin version {v}, skipping subtitle embeddings.", fileVersion);
		return results;
	}

	int count = reader.ReadInt32();
	for (int i = 0; i < count; i++)
	{
		float start = reader.ReadSingle();
		float end = reader.ReadSingle();

		int len = reader.ReadInt32();
		var emb = new float[len];
		for (int j = 0; j < len; j++) emb[j] = reader.ReadSingle();
		results.Add((start, end, emb));
	}

	Log.Information(
		"Loaded {n} subtitle chunk embeddings from {path}",
		results.Count, txtBinPath);
	return results;
}
}
}
