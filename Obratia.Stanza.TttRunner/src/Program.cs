namespace Obratia.Stanza.TttRunner;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Obratia.Llm;
using Obratia.Stanza.SttRunner;
using Obratia.Stanza.Translate;

/// <summary>
/// The TTT runner: Stanza starts it with a loopback port and sends the job as the first line: the
/// subtitles (referenceScript, a JSON array of TimedSubtitle), "src,trg" as language, the LLM as
/// model, validate as translate and the user's preferences as prompt. Each translated subtitle goes
/// back as a result. Without a port the job is the debug config: the JSON file named by the first
/// argument, on stdin/stdout.
/// </summary>
public static class Program
{
	public static Task<int> Main(string[] args) => StanzaRunner.RunAsync(args, "TTT", Translate);

	static async Task Translate(JObject job, StreamWriter writer, System.Timers.Timer timer, CancellationToken token)
	{
		var subtitles = JsonConvert.DeserializeObject<List<TimedSubtitle>>(job.Value<string>("referenceScript") ?? "[]")!;
		var languages = (job.Value<string>("language") ?? "").Split(',');
		var model = Enum.Parse<LlmModels>(job.Value<string>("model")!, true);

		using var translator = new LlmTranslator(job.Value<bool?>("useGpu") == true, job.Value<int?>("sharedRouterPort"),
			job.Value<bool?>("allowModelSharing") == true, job.Value<bool?>("allowDuplicateModelInstances") == true);
		await translator.Init(model, progress =>
		{
			if (progress != null)
			{
				StanzaRpc.WriteJson(writer, new { downloadProgress = progress });
			}
		}, token);

		int done = 0;
		await translator.TimedTranslate(subtitles, languages[0], languages[^1], "", job.Value<bool?>("translate") == true,
			job.Value<string>("prompt"), subtitle =>
			{
				// Only the results keep the idle timer from ending the run.
				timer.Stop();
				timer.Start();
				done++;
				StanzaRpc.WriteJson(writer, new { result = JsonConvert.SerializeObject(subtitle) });
				StanzaRpc.WriteJson(writer, new { progress = done * 100 / subtitles.Count });
			}, token);
	}
}
