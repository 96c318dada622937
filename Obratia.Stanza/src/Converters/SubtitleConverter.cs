#region Directives
using System;
using System.Threading;
using System.Threading.Tasks;

using Obratia.Dib;
using Obratia.Glimpse.Core;
using static Obratia.Glimpse.Core.ResultEx;
#endregion

namespace Obratia.Stanza.Converters;

/// <summary>
/// Converts a TTML string into another subtitle format and writes it to a file, feeding a reader, a
/// converter and a writer on one worker task.
/// </summary>
public class SubtitleConverter
{
	private CContainerReader _reader;
	private CSubtitleConverter _converter;
	private CContainerWriter _writer;

	private readonly string _filePath;
	private readonly CancellationToken _cancellationToken;

	private CByteArray _buffer;

	/// <summary>
	/// The output path uses the trimmed format, while the converter gets the padded one; the reader
	/// must be set up first because the converter takes its input properties from the reader, and
	/// the writer takes its media properties from the converter.
	/// </summary>
	public SubtitleConverter(string ttml, string format, bool demoMode, string fullFileNameWithoutExtension, CancellationToken cancellationToken)
    {
		_filePath = fullFileNameWithoutExtension + "." + format.Trim();
		_cancellationToken = cancellationToken;

		// we need to give format the correct number of characters
		if (format.Length == 3)
        {
			format += " ";
        }

		InitializeReader(ttml);
		InitializeConverter(format, demoMode);
		InitializeWriter();
    }

	public Task Start()
	{
		// Runs in two phases: every input sample is pushed into the converter, and then converted
		// samples are pulled out until none remain.
		return Task.Run(() =>
		{
			try
			{
				while (true)
				{
					if (_cancellationToken.IsCancellationRequested)
					{
						_cancellationToken.ThrowIfCancellationRequested();
					}

					// A null sample marks the end of the input, and it is still handed to
					// WriteSample before the input index is closed.
					ResultEx.Check(_reader.ReadSubtitleSample(0, out CSubtitleSample sample));
					ResultEx.Check(_converter.WriteSample(sample));

					if (sample == null)
					{
						ResultEx.Check(_reader.EndIndex());
						break;
					}

					sample.Dispose();
				}

				while (true)
				{
					if (_cancellationToken.IsCancellationRequested)
					{
						_cancellationToken.ThrowIfCancellationRequested();
					}

					// A null result means the converter has nothing more to give, so the output
					// index is closed and the loop stops.
					ResultEx.Check(_converter.ReadSample(out CSubtitleSample convertedSample));

					if (convertedSample != null)
					{
						ResultEx.Check(_writer.WriteSubtitleSample(0, convertedSample));
					}

					if (convertedSample == null)
					{
						ResultEx.Check(_writer.EndIndex());
						break;
					}
					convertedSample.Dispose();
				}
			}
			finally
			{
				// Releases everything whether the run finishes, is cancelled or fails.
				Dispose();
			}
		});
	}

	public string FilePath => _filePath;

	private void InitializeWriter()
    {
		_writer = CContainerWriter.Create(new CString(_filePath), ContainerFormat.SubtitleDocument);

		using var outputProperties = _converter.GetOutputProperties();
		ResultEx.Check(_writer.AddSubtitleMedia(outputProperties));
		ResultEx.Check(_writer.BeginIndex());
	}

	private void InitializeConverter(string format, bool demoMode = false)
	{
		_converter = CSubtitleConverterInventory.CreateInstance(FilterType.CiemConverter);

		using var inputProperties = _reader.GetSubtitleProperties(0);
		ResultEx.Check(_converter.SetInputProperties(inputProperties));
		// Packs the four characters into one number with the first in the top byte, for example
		// "abcd" gives 0x61626364.
		var numOfChars = ((uint)format[0] << 24) + ((uint)format[1] << 16) + ((uint)format[2] << 8) + format[3];
		ResultEx.Check(_converter.SetOutputFormat(numOfChars));

		if (numOfChars == SubtitleFormat.TTML)
		{
			ResultEx.Check(_converter.SetProperty(CodeBookProperty.CiemConverter.SubtitleTtmlProfile, 5));
			ResultEx.Check(_converter.SetProperty(CodeBookProperty.CiemConverter.TtmlIncludeAspectRatio, false));
		}

		if (demoMode)
        {
			ResultEx.Check(_converter.SetProperty(CodeBookProperty.CiemConverter.SubtitleApplyWatermark, true));
        }

		ResultEx.Check(_converter.Begin());
	}

	private void InitializeReader(string ttml)
	{
		var content = System.Text.Encoding.UTF8.GetBytes(ttml);
		// The buffer is kept in a field so it can be disposed later in Dispose.
		CByteArray.FromByteArray(content, content.Length, out _buffer);

		if (_buffer == null)
		{
			return;
		}

		// The stream and its context are disposed once the reader has been created and its index
		// opened.
		using (var stream = new CMemoryStream(_buffer))
		{
			using (var ctx = new CContainerStreamContext(stream))
			{
				_reader = CContainerReader.Create(ctx, ContainerFormat.TTML) ?? throw new Glimpse.Core.CreationException();
				ResultEx.Check(_reader.BeginIndex());
			}
		}
	}

	public void Dispose()
	{
		_reader.Dispose();

		_buffer?.Dispose();
		// The converter is ended before it is disposed.
		ResultEx.Check(_converter.End());
		_converter.Dispose();
		_writer.Dispose();
	}

}
