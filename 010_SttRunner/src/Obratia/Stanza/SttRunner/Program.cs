using AIRender.Diarization;
using AIRender.Services.Diarization;
using Common;
using Newtonsoft.Json.Linq;
using Obratia.AutoFrame.Engine;
using ObratiaCloud.AIRender.Service;
using Serilog;
using Serilog.Events;

namespace Obratia.Stanza.SttRunner;

/// <summary>
/// The STT runner: Stanza starts it with a loopback port and sends the job as the first line. It
/// transcribes the media through the engine's pipeline (as ZoidbergRunner.StartTask joins it) into
/// a <see cref="ResultSink"/>, or, in mode "enrolSpeakers", builds speaker profiles. Without a port
/// the job is the debug config: the JSON file named by the first argument, on stdin/stdout.
/// </summary>
public static class Program
{
    public static async Task<int> Main(string[] args)
    {
        // stdout may be the protocol stream, so the log goes to stderr.
        Log.Logger = new LoggerConfiguration()
            .WriteTo.Console(standardErrorFromLevel: LogEventLevel.Verbose)
            .CreateLogger();

        object? debugConfig = args.Length > 0 && File.Exists(args[0]) ? JToken.Parse(File.ReadAllText(args[0])) : null;
        var (config, reader, writer, timer) = await StanzaRpc.InitStanzaRpc(args, debugConfig);
        var job = (JObject)config;

        using var cts = new CancellationTokenSource();
        _ = StanzaRpc.CancelTask(reader, cts);

        object status;
        try
        {
            if (job.Value<string>("mode") == "enrolSpeakers")
                await Enrol(job, writer, cts.Token);
            else
                await Transcribe(job, writer, timer, cts.Token);
            status = new { status = "completed" };
        }
        catch (Exception) when (cts.IsCancellationRequested)
        {
            status = new { status = "cancelled" };
        }
        catch (Exception e)
        {
            Log.Error(e, "STT runner failed: {message}", e.Message);
            status = new { status = "failed", exception = e };
        }

        await StanzaRpc.EndAsync(writer, status);
        await Log.CloseAndFlushAsync();
        return 0;
    }

    static async Task Transcribe(JObject job, StreamWriter writer, System.Timers.Timer timer, CancellationToken token)
    {
        bool diarize = job.Value<bool?>("diarize") == true;
        var profiles = job["speakerProfiles"]?.ToObject<List<SpeakerProfile>>();
        var configuration = new Configuration
        {
            videoFile = job.Value<string>("videoFilePath") ?? "",
            track = job.Value<int?>("track"),
            selectedChannels = job["selectedChannels"]?.ToObject<int[]>(),
            language = Enum.TryParse(job.Value<string>("language"), true, out SpeechLanguages language) ? language : null,
            model = Enum.TryParse(job.Value<string>("model"), true, out SpeechModels model) ? model : null,
            translate = job.Value<bool?>("translate"),
            prompt = job.Value<string>("prompt"),
            refineTiming = job.Value<bool?>("refineTiming"),
            useGPU = job.Value<bool?>("useGpu"),
            markInTime = job.Value<double?>("markInTime"),
            markOutTime = job.Value<double?>("markOutTime"),
            sharedRouterPort = job.Value<int?>("sharedRouterPort"),
            allowModelSharing = job.Value<bool?>("allowModelSharing"),
            allowDuplicateModelInstances = job.Value<bool?>("allowDuplicateModelInstances"),
            diarize = diarize,
            diarizerConfiguration = profiles is { Count: > 0 } ? new DiarizerConfiguration { diarizerSpeakerProfiles = profiles } : null,
        };

        // The pipeline as ZoidbergRunner.StartTask builds it.
        var refine = configuration.refineTiming == true && configuration.translate != true;
        var dibAudioStream = new TrimmableStream();
        var whisperAudioStream = new TrimmableStream();
        var dibModules = new DibModules(configuration, dibAudioStream, whisperAudioStream, refine);
        var voskModel = new VoskModel(dibModules, configuration);
        var whisperModel = new WhisperModel(configuration, dibModules, dibAudioStream, whisperAudioStream, voskModel);

        // Diarized results are held until the speakers are identified; the model drains the sink at the end.
        whisperModel.Subscribe(new ResultSink(writer, timer, bufferForRelabel: diarize));
        whisperModel.SetWhisperProgressCallback(progress => StanzaRpc.WriteJson(writer, new { duration = whisperModel.GetDuration(), progress }));
        whisperModel.SetDownloadProgressCallback(progress => StanzaRpc.WriteJson(writer, new { downloadProgress = progress }));
        whisperModel.SetLibraryLoadedCallback(device => StanzaRpc.WriteJson(writer, new { device }));

        await whisperModel.ExecuteWhisperProcess(token);
    }

    static async Task Enrol(JObject job, StreamWriter writer, CancellationToken token)
    {
        var request = job.ToObject<SpeakerEnrolRequest>()!;
        var result = await SpeakerEnroller.EnrolAsync(request, progress => StanzaRpc.WriteJson(writer, new { progress }), token);
        await StanzaRpc.WriteJsonAsync(writer, new { speakerProfiles = result.profiles });
    }
}
