/*
 * Turns TTML subtitle text and a source video into an MXF file that carries teletext captions, in
 * three stages that Start runs in order. Each TTML becomes a temporary STL file through a subtitle
 * converter. A generated script fans all STLs into one MCC file. A second script muxes that MCC
 * with the video's video and audio tracks into the target MXF. The temporary paths and the parsed
 * page settings are fixed in the constructor and shared by every stage. Progress goes to the
 * notificator under the operation id, and errors are reported there as a project exception and
 * then rethrown.
 */
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Obratia.Dib;
using Guid = System.Guid;
using Obratia.Glimpse.Core;
using Obratia.Stanza.Converters.Models;
using Obratia.Stanza.Converters.Workflow;
using Obratia.Stanza.LongRunningOperations;
using Obratia.Stanza.Settings;

namespace Obratia.Stanza.Converters
{
    /// <summary>
    /// One instance handles one export: its paths, settings and token are readonly, so a new export
    /// needs a new muxer.
    /// </summary>
    public class TeletextMuxer
    {
        /// <summary>
        /// The constructor does no conversion work, but it can throw, because GetSettings rejects
        /// JSON that deserializes to null and JsonConvert throws on malformed JSON.
        /// </summary>
        public TeletextMuxer(ILogger<TeletextMuxer> logger, DibProperties dibProperties, Guid operationId, string[] ttmls, string video, double offset, bool dropFrame, string settings, bool demoMode, ExportLocation exportSettings, ILongRunningOperationsNotificator longRunningOperationsNotificator, string fullFileNameWithoutExtension, CancellationToken cancellationToken)
        {
            _cancellationToken = cancellationToken;
            _logger = logger;
            _operationId = operationId;
            _longRunningOperationsNotificator = longRunningOperationsNotificator;
            _dibProperties = dibProperties;
            // Zero or a negative interval from the export settings falls back to 100.
            _delay = exportSettings.UpdateInterval;
            if (_delay < 1)
            {
                _delay = 100;
            }
            _ttmls = ttmls;
            _sourceVideo = video;
            _offset = offset;
            _dropFrame = dropFrame;
            // One temporary STL path per TTML, index-aligned with _ttmls and the settings used by
            // MapLanguage.
            _stlPaths = ttmls.Select(a => Path.ChangeExtension(WflTools.GetTempName(), "stl")).ToArray();
            // Path.ChangeExtension adds the dot when it is missing, so both temp names get the
            // same kind of extension although "stl" and ".mcc" are written differently.
            _mccPath = Path.ChangeExtension(WflTools.GetTempName(), ".mcc");
            _logger.LogInformation("Export settings: {settings}", settings);
            _settings = GetSettings(settings);

            // The target is the supplied name with ".mxf" appended, so "out/show" becomes
            // "out/show.mxf".
            _targetPath = fullFileNameWithoutExtension + ".mxf";
            _logger.LogInformation("Export file: {target}", _targetPath);
            if (ttmls.Length > 0)
            {
                // Assumes the settings list page numbers in the same order as the TTML inputs.
                _pages = string.Join(", ", _settings.ToList().ConvertAll(x => $"{x.Page}"));
                _logger.LogInformation("Teletext pages in the export MXF file: {pages}", _pages);
            }
            else
            {
                _pages = "No teletext page";
            }
            _demoMode = demoMode;
        }

        public string FilePath
        {
            get { return _targetPath; }
        }

        public string Pages
        {
            get { return _pages; }
        }

        /// <summary>
        /// The stages depend on each other's files: CreateMcc reads every STL path that CreateStls
        /// wrote, and MuxMcc reads the MCC that CreateMcc wrote.
        /// </summary>
        public async Task Start()
        {
            // This check sits outside the try, so the exception thrown by SetError leaves Start
            // directly instead of being logged and reported a second time.
            if (string.IsNullOrWhiteSpace(_sourceVideo))
            {
                await SetError("Video file not found");
                return;
            }

            try
            {
                await CreateStls();
                await CreateMcc();
                await MuxMcc();
            }
            catch (OperationCanceledException)
            {
                // Cancellation propagates unchanged instead of being reported as a project error.
                throw;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "TeletextMuxer");
                await SetError(ex.Message);
            }
        }

        /// <summary>
        /// With no TTMLs the loop does not run and no progress is reported for this stage.
        /// </summary>
        private async Task CreateStls()
        {
            var languages = MapLanguage();
            var count = _ttmls.Length;
            for (var i = 0; i < count; i++)
            {
                // languages is indexed by the TTML index, so there must be at least as many
                // settings as TTMLs.
                await CreateStl(_ttmls[i], _stlPaths[i], languages[i]);
                // The STL stage covers the first 10 percent; with 4 files each one advances 2.5
                // points.
                ShowProgress(0, 10, (float)((i + 1.0) / count));
            }
        }

        /// <summary>
        /// ttml holds the document text itself, encoded as UTF-8 bytes, not a file path; the result
        /// is written to target.
        /// </summary>
        private async Task CreateStl(string ttml, string target, string characterSet)
        {
            var bytes = Encoding.UTF8.GetBytes(ttml);
            CByteArray.FromByteArray(bytes, bytes.Length, out CByteArray inputBuffer);
            // When no buffer is produced, the method returns without creating target.
            if (inputBuffer == null)
            {
                return;
            }
            using var memoryStream = new CMemoryStream(inputBuffer);
            using var context = new CContainerStreamContext(memoryStream);
            // The stream and context own the data from here, so the buffer handle can be released
            // early.
            inputBuffer.Dispose();
            using var reader = CContainerReader.Create(context, ContainerFormat.TTML);
            ResultEx.Check(reader.BeginIndex());
            using var converter = CSubtitleConverterInventory.CreateInstance(FilterType.CiemConverter);
            using var readerProperties = reader.GetSubtitleProperties(0);
            ResultEx.Check(converter.SetInputProperties(readerProperties));
            if (_demoMode)
            {
                ResultEx.Check(converter.SetProperty(CodeBookProperty.CiemConverter.SubtitleApplyWatermark, true));
            }
            // The offset is applied negated, so an offset of 3.5 becomes a caption offset of -3.5.
            ResultEx.Check(converter.SetProperty(CodeBookProperty.CiemConverter.CaptionOffsetTime, -1.0 * _offset));
            // The frame rate is queried from the source video again for each TTML, and a query
            // error stops the export through SetError.
            ResultEx.Check(converter.SetProperty(CodeBookProperty.CiemConverter.CaptionOutputFrameRate, await GetFramerateDouble()));
            ResultEx.Check(converter.SetProperty(CodeBookProperty.CiemConverter.CaptionOutputDropFrame, _dropFrame));
            ResultEx.Check(converter.SetProperty(CodeBookProperty.CiemConverter.StartingTimecodeMode, 0));
            ResultEx.Check(converter.SetProperty(CodeBookProperty.CiemConverter.StartFrame, 0));
            ResultEx.Check(converter.SetProperty(CodeBookProperty.CiemConverter.SubtitleLanguageTag, characterSet));
            const string fourccString = "stl ";
            // Packs the four characters big-endian, first character in the high byte.
            uint fourcc = ((uint)fourccString[0]) << 24 | ((uint)fourccString[1]) << 16 | ((uint)fourccString[2]) << 8 | fourccString[3];
            ResultEx.Check(converter.SetOutputFormat(fourcc));
            ResultEx.Check(converter.Begin());

            using var writer2 = CContainerWriter.Create(new CString(target), ContainerFormat.SubtitleDocument);
            using var properties = converter.GetOutputProperties();
            ResultEx.Check(writer2.AddSubtitleMedia(properties));
            ResultEx.Check(writer2.BeginIndex());

            // Every input sample is fed to the converter before any output is read, so the
            // converter holds the whole document when the draining loop below starts.
            while (true)
            {
                // Polled once per sample, so cancellation can stop a long document partway through
                // and leave target incomplete.
                if (_cancellationToken.IsCancellationRequested)
                {
                    _cancellationToken.ThrowIfCancellationRequested();
                }
                ResultEx.Check(reader.ReadSubtitleSample(0, out CSubtitleSample inputSample));
                ResultEx.Check(converter.WriteSample(inputSample));
                // The null end-of-stream sample is written to the converter before stopping, which
                // lets it flush its pending output.
                if (inputSample == null)
                {
                    ResultEx.Check(reader.EndIndex());
                    break;
                }
                inputSample.Dispose();
            }

            // Drains the converted samples into the STL writer on subtitle track 0.
            while (true)
            {
                if (_cancellationToken.IsCancellationRequested)
                {
                    _cancellationToken.ThrowIfCancellationRequested();
                }
                ResultEx.Check(converter.ReadSample(out CSubtitleSample outputSample));
                if (outputSample != null)
                {
                    ResultEx.Check(writer2.WriteSubtitleSample(0, outputSample));
                }
                // Output ends when the converter returns no sample, after which the STL index is
                // closed.
                if (outputSample == null)
                {
                    ResultEx.Check(writer2.EndIndex());
                    break;
                }
                outputSample.Dispose();
            }
        }

        /// <summary>
        /// The result is index-aligned with _settings; for example "Cyrillic-2" maps to
        /// "Latin/Cyrillic", and a null or unknown character set maps to "Latin".
        /// </summary>
        private string[] MapLanguage()
        {
            return _settings.Select(p =>
            {
                return p.CharacterSet switch
                {
                    "Cyrillic-1" or "Cyrillic-2" or "Cyrillic-3" => "Latin/Cyrillic",
                    "Arabic" => "Latin/Arabic",
                    "Greek" => "Latin/Greek",
                    "Hebrew" => "Latin/Hebrew",
                    _ => "Latin",
                };
            }).ToArray();
        }

        /// <summary>
        /// The returned copies carry only Page, CharacterSet and NationalOption from each input
        /// entry.
        /// </summary>
        private TeletextSettings[] GetSettings(string settings)
        {
            var s = JsonConvert.DeserializeObject<TeletextSettings[]>(settings) ?? throw new ArgumentNullException(nameof(settings), "Cannot parse TeletextSettings");
            // These character sets force a fixed national option; any other keeps the one
            // supplied.
            return s.Select(p => new TeletextSettings { NationalOption = p.CharacterSet switch
                {
                    "Cyrillic-1" => 0,
                    "Cyrillic-2" => 4,
                    "Cyrillic-3" => 5,
                    "Arabic" => 7,
                    "Greek" => 7,
                    "Hebrew" => 5,
                    _ => p.NationalOption,
                },
                Page = p.Page,
                CharacterSet = p.CharacterSet}).ToArray();
        }

        /// <summary>
        /// Produces the script literal for the fan-in ChannelMap; one Greek entry on page 100 gives
        /// [ { "Page": 100, "CharacterSet": "Greek", "NationalOption": 7 } ]; with the national
        /// option already forced by GetSettings.
        /// </summary>
        private string MapChannels()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine("[");
            for (int i = 0; i < _settings.Length; i++)
            {
                // Backslashes and quotes are escaped so the value stays a valid string literal
                // inside the generated script.
                var characterSet = _settings[i].CharacterSet?.Replace("\\", "\\\\").Replace("\"", "\\\"");
                // A comma follows every entry except the last.
                builder.AppendLine($"                {{ \"Page\": {_settings[i].Page}, \"CharacterSet\": \"{characterSet}\", \"NationalOption\": {_settings[i].NationalOption} }}{(i + 1 == _settings.Length ? "" : ",")}");
            }
            // The closing semicolon ends the ChannelMap statement, because the script template
            // puts nothing after MapChannels().
            builder.AppendLine("            ];");
            return builder.ToString();
        }

        /// <summary>
        /// The value comes from the DibProperties framerate result, and any reported error takes
        /// precedence over it.
        /// </summary>
        private async Task<double> GetFramerateDouble()
        {
            var f = await _dibProperties.GetFramerate(_sourceVideo);
            if (!string.IsNullOrWhiteSpace(f.Error))
            {
                // SetError throws, so a framerate error stops the conversion here instead of
                // returning a value.
                await SetError(f.Error);
            }
            return f.ToDouble();
        }

        /// <summary>
        /// The script reads subtitle track 0 of each STL into one fan-in converter, passes the
        /// result through a second filter, and writes the MCC with the same drop-frame flag used
        /// for the STLs.
        /// </summary>
        private async Task CreateMcc()
        {
            // Doubled braces in this interpolated verbatim string become single braces in the
            // script, while single braces insert C# values.
            string script = @$"
            var inputs = [{string.Join(",", _stlPaths.Select(a => WflTools.GetScriptPath(a)))}];

            var cfic = new SubtitleFanInConverter('txfi');
            cfic.OutputFormat = 'ttxt';
            cfic.DropFrame = {(_dropFrame ? "true" : "false")};
            cfic.ChannelMap = {MapChannels()}

            for (var index in inputs)
            {{
                var reader = new ContainerReader(inputs[index]);
                reader.tracks.subtitle[0]->cfic;
            }}

            var sccc = new MediaFilter('sccc');
            sccc.OutputFormat = 'stl ';

            var writer = new ContainerWriter ({WflTools.GetScriptPath(_mccPath)}, 'mcc ', {{ ""DropFrame"": ""{(_dropFrame ? "true" : "false")}"" }} );

            cfic->sccc->writer;";
            // The MCC stage reports from 10 to 50 percent.
            await WflTools.RunScriptAsync(script, (x) => ShowProgress(10, 50, x), _cancellationToken, _delay, _stlPaths);
        }

        /// <summary>
        /// The video's ancillary data is deformatted and merged with the MCC captions, which are
        /// retimed to the video track's time scale and frame duration. The merge goes to an 'op1a'
        /// writer, and every audio track of the source is copied unchanged.
        /// </summary>
        private async Task MuxMcc()
        {
            // Read from the source video and placed in the writer's TimeCode property when
            // present.
            var timeCode= await _dibProperties.GetVideoTimeCode(_sourceVideo);
            // Escaped for a single-quoted script string; an empty or null timecode leaves TimeCode
            // unset.
            var timeCodeStr = timeCode?.Replace("\\", "\\\\").Replace("'", "\\'");
            string script = @$"
            var video = new ContainerReader ({WflTools.GetScriptPath(_sourceVideo)});
            var captions = new ContainerReader ({WflTools.GetScriptPath(_mccPath)});

            var properties = {{ }};
            if ('{timeCodeStr}' != '')
            {{
                properties['TimeCode'] = '{timeCodeStr}';
            }}

            var writer = new ContainerWriter ({WflTools.GetScriptPath(_targetPath)}, 'op1a', properties);
            writer.DataContainer = 'anc ';

            var mpl = new MediaFilter ('mplm');
            mpl.DeformatMxfAncToAnc = true;
            mpl.DisableFormatter = true;

            video.tracks.video[0]->mpl;

            var merge = new MediaFilter ('meta');

            mpl->merge;

            var spc = new MediaFilter('spc ');
            spc.TimeScale = video.tracks.video[0].timeScale;
            spc.FrameDuration = video.tracks.video[0].frameDuration;

            captions.tracks.subtitle[0]->spc->merge;

            merge->writer;

            for (var i in video.tracks.audio)
            {{
                video.tracks.audio[i]->writer;
            }}";
            // The mux stage reports from 50 to 100 percent.
            await WflTools.RunScriptAsync(script, (x) => ShowProgress(50, 100, x), _cancellationToken, _delay, _mccPath);
        }

        /// <summary>
        /// Progress.MapProgress turns a stage fraction from 0 to 1 into an overall value inside the
        /// range from start to end.
        /// </summary>
        private void ShowProgress(uint start, uint end, float current)
        {
            var value = Progress.MapProgress(start, end, current);
            _longRunningOperationsNotificator.ReportOperationProgress(value, _operationId);
        }

        private async Task SetError(string error)
        {
            await _longRunningOperationsNotificator.SetProjectException(error, _operationId, "");
            // Thrown after reporting, so Start catches it and reports the same message a second
            // time.
            throw new Exception(error);
        }

        private readonly ILogger<TeletextMuxer> _logger;
        private readonly ILongRunningOperationsNotificator _longRunningOperationsNotificator;
        /// <summary>
        /// Given to RunScriptAsync as its interval argument; it is never below 1 after the
        /// constructor's fallback.
        /// </summary>
        private readonly int _delay;
        private readonly CancellationToken _cancellationToken;
        private readonly TeletextSettings[] _settings;
        private readonly Guid _operationId;
        private readonly string[] _ttmls;
        private readonly string _sourceVideo;
        private readonly double _offset;
        private readonly bool _dropFrame;
        /// <summary>
        /// Temporary STL files, one for each TTML, are written by CreateStls and read by the MCC
        /// script.
        /// </summary>
        private readonly string[] _stlPaths;
        private readonly string _mccPath;
        private readonly string _targetPath;
        /// <summary>
        /// Either the comma-separated page list or "No teletext page"; it is exposed through Pages.
        /// </summary>
        private readonly string _pages;
        private readonly bool _demoMode;
        private readonly DibProperties _dibProperties;
    }
}
