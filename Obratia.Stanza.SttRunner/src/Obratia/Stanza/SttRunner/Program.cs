using AIRender.Diarization;
using AIRender.Services.Diarization;
using Common;
using Newtonsoft.Json.Linq;
using Obratia.AutoFrame.Engine;
using ObratiaCloud.AIRender.Service;

namespace Obratia.Stanza.SttRunner;

/// <summary>
/// The STT runner: Stanza starts it with a loopback port and sends the job as the first line. It
/// transcribes the media through the engine's pipeline (as ZoidbergRunner.StartTask joins it) into
/// a <see cref="ResultSink"/>, or, in mode "enrolSpeakers", builds speaker profiles. Without a port
/// the job is the debug config: the JSON file named by the first argument, on stdin/stdout.
/// </summary>
public static class Program
{
    public static Task<int> Main(string[] args) => StanzaRunner.RunAsync(args, "STT", (job, writer, timer, token) =>
        job.Value<string>("mode") == "enrolSpeakers" ? Enrol(job, writer, token) : Transcribe(job, writer, timer, token));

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
