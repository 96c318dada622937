using SkiaSharp;
using System;
using Obratia.AutoFrame.Engine;

#pragma warning disable CS8618
/// <summary>
/// Describes one extracted video thumbnail and the flags the batcher and scoring attach to it.
/// </summary>
public class Thumbnail
{
  /// <summary>
  /// Complete JFIF image, ready to write to disk or serve directly.
  /// </summary>
  public required byte[] JpegData { get; set; }

  /// <summary>
  /// Interestingness score (mean local variance, 0..1). Null if scoring was skipped.
  /// Computed on the decoder thread before the submit queue, so it's valid even for
  /// frames that arrive after the batch cap.
  /// </summary>
  public float? Score { get; init; }

  /// <summary>
  /// Source frame index.
  /// </summary>
  public long Frame { get; init; }

  /// <summary>
  /// Set by BlackBarCropper for post-letterbox near-black decisions. Reset by
  /// Average() after aggregation.
  /// </summary>
  public bool IsBlackFrame { get; set; }

  /// <summary>
  /// Whether this is a low-resolution version of the frame, used for cross-frame comparison.
  /// Full-resolution JpegData is always retained for output.
  /// </summary>
  public bool LowRes { get; init; } = false;

  /// <summary>
  /// Whether this frame was a scene change: from MediaFrame.IsSceneChange on sources
  /// that detect it (MP4, MXF), or from the merger's content-gated
  /// Keyframe+Refinement override on sources that don't (KVS). Drives the batch
  /// thumbs' scene-change classification regardless of Score.
  /// </summary>
  public bool IsSceneChange { get; init; } = false;

  /// <summary>
  /// Reason the batcher submitted this batch after this frame ‚ without whether the
  /// boundary was a scene cut, whether the batch was short, or what the mix decision
  /// concluded. Forwarded from engine BatchBoundaryEventArgs.BoundaryType.
  /// </summary>
  public BoundaryType BoundaryType { get; init; }

}

/// <summary>
/// Append-only byte stream with efficient O(1) trimming from the front.
/// Supports late-subscriber buffers (e.g. ProsodyML) without memory bloat.
/// One writer, multiple readers.
/// </summary>
public class TrimmableStream
{
  /// <summary>
  /// Offset is the absolute position of Data's first byte in everything ever written.
  /// </summary>
  private record Chunk(long Offset, byte[] Data);

  private readonly List<Chunk> _chunks;
  private long _end;
  private long _start;

  /// <summary>Bytes logically written to this stream.</summary>
  public long Position => _end;
  /// <summary>
  /// Bytes still readable after trimming, that is Position minus TrimmedThrough.
  /// </summary>
  public long AvailableLength => _end - _start;
  /// <summary>First byte in the stream. Reads with start smaller than this will cause zeros.</summary>
  public long TrimmedThrough => _start;
  public TrimmableStream()
  {
    _chunks = new List<Chunk>();
    _end = 0;
    _start = 0;
  }

  public void Write( byte[] data )
  {
    lock ( _chunks )
    {
      // The array is stored by reference, so a caller changing it after Write changes the stream
      // contents.
      _chunks.Add( new Chunk( _end, data ) );
      _end += data.Length;
    }
  }
  public async Task WriteAsync( byte[] data )
  {
    Write(data);
    await Task.Yield();
  }
  /// <summary>
  /// Reads 4-byte floats from the float index startIndex, so startIndex 10 with length 5 reads
  /// bytes 40..59. A length of -1 (the default) or any value of 0 or less is passed through
  /// unscaled and reads through Position.
  /// </summary>
  public float[] GetBufferAsFloats( int startIndex = 0, long length = -1 )
  {
    var rawBuffer = GetBuffer( startIndex * 4, length > 0 ? length * 4 : length );
    // A trailing partial float is dropped: 10 raw bytes yield 2 floats.
    var floats = new float[ rawBuffer.Length / 4 ];
    for ( var i = 0; i < floats.Length; i++ )
    {
      floats[ i ] = BitConverter.ToSingle( rawBuffer, i * 4 );
    }

    return floats;
  }
  /// <summary>
  /// Starts at absolute byte index 0 (i.e. the first byte ever written), but
  /// reads zeros for bytes that have already been trimmed through. Use <see cref="TrimmedThrough"/>
  /// to determine if this is the case.
  /// Length defaults to the bytes from start through the current Position.
  /// </summary>
  public byte[] GetBuffer( long start = 0, long length = -1 )
  {
    if ( length == -1 )
    {
      length = Math.Max( Position - start, 0 );
    }

    lock ( _chunks )
    {
      var ret = new byte[ length ];

      // Count of leading zero bytes for the part of the request before the trim point. For
      // example, with _start 100 and start 60, the first 40 output bytes stay zero.
      var runLength = Math.Min( Math.Max( _start - start, 0 ), length );

      // run length of zeros from beyond the trim range
      var potentialRemaining = length - runLength;
      // Copying begins at the trim point, because the chunks wholly before it may already be gone.
      start = Math.Max( start, this._start );

      foreach ( var cand in _chunks )
      {
        // A chunk overlaps the requested window. The bounds are inclusive, so a chunk touching the
        // window edge also matches and copies nothing or only the overlap.
        if ( start + length >= cand.Offset && start <= cand.Offset + cand.Data.Length )
        {
          var copyStart = Math.Max( start - cand.Offset, 0 );
          // Never copies past the end of the chunk or past the bytes still owed to the output.
          var copyLength = Math.Min( cand.Data.Length - copyStart, potentialRemaining );

          Array.Copy( cand.Data, copyStart, ret, runLength, copyLength );
          runLength += copyLength;
          potentialRemaining -= copyLength;
          if ( potentialRemaining <= 0 )
          {
            break;
          }
        }
      }
      return ret;
    }
  }
  public void Trim( long trim )
  {
    // Trimming is one-way. A smaller or equal value leaves the stream unchanged, so repeated or
    // out-of-order trims are harmless.
    if ( trim <= this._start )
    {
      // don't trim already trimmed region
      return;
    }
    lock ( _chunks )
    {
      // Only drops chunks that end strictly before the trim point. A chunk straddling it is kept
      // whole and reads clamp to _start instead.
      _chunks.RemoveAll( c => ( c.Offset + c.Data.Length < trim ) );
      _start = trim;
    }
  }

  public byte this[ long index ]
  {
    get
    {
      lock ( _chunks )
      {
        // Linear search over the remaining chunks. Indexes in a trimmed chunk or at or past
        // Position throw.
        var chunk = _chunks.FirstOrDefault(c => c.Offset <= index && c.Offset + c.Data.Length > index);
        if ( chunk == null )
        {
          throw new ArgumentOutOfRangeException();
        }
        return chunk.Data[ index - chunk.Offset ];
      }
    }
  }


}
