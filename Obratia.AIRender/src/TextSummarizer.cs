/*
 * Turns a stream of speech-to-text segments into periodic LLM summaries, each with a one-word
 * sentiment, and optionally a summary of all summaries. Submit buffers segments and, once they
 * span desiredSummaryDuration, queues a copied batch. One background task started in the
 * constructor dequeues batches, awaits the model load also begun there, and streams a summary and
 * a sentiment through two separate rolling chat histories. Before each request the history is
 * trimmed oldest-first, and then the input is compressed, until prompt plus ResponseTokens fits
 * modelContextTokenSize. Drain flushes the last partial batch, completes the queue, waits, then
 * disposes the model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Serilog;
using Obratia.Llm;

public class TextSummarizer : ISttResultSink
{
    private Configuration configuration;
    private SummaryLengths summaryLength;
    /// <summary>
    /// The same value is passed to LoadModel and used as the budget in every trimming loop, so
    /// changing it changes both the loaded context and the point at which history is dropped or
    /// text compressed.
    /// </summary>
    private int modelContextTokenSize = 8000;
    private const int ResponseTokens = 2048; // Maximum tokens to generate in response
    /// <summary>
    /// Batch length threshold in the units of SttResult Start and End, which the log messages print
    /// as seconds; defaults to 120 when the configuration leaves it null.
    /// </summary>
    private double desiredSummaryDuration;
    /// <summary>
    /// Segments buffered by Submit since the last batch was queued; the background task never reads
    /// this list, it only receives copies.
    /// </summary>
    private List<SttResult> resultsToBeSummarizedList;
    private List<Summary> finalSummariesList;
    /// <summary>
    /// Prompt/response pairs of earlier batch summaries, replayed as conversation context for each
    /// new summary and for the summary of summaries; trimming removes entries from the front
    /// permanently.
    /// </summary>
    private List<LlmChatHistory> summaryChatHistory;
    /// <summary>
    /// Separate rolling history for the sentiment requests, trimmed the same way but independently
    /// of the summary history.
    /// </summary>
    private List<LlmChatHistory> textSentimentChatHistory;
    private string summaryPrompt = "";
    private string summaryOfSummariesPrompt = "";
    private string textSentimentPrompt = "";
    private string userPromptForSummary;
    /// <summary>
    /// Stay string.Empty when no path is configured; Summarize compares fullClipSummaryFilePath
    /// with string.Empty to decide on a summary of summaries, and File.Exists returns false for an
    /// empty path, so nothing is written.
    /// </summary>
    readonly string partialSummaryFilePath = string.Empty;
    readonly string fullClipSummaryFilePath = string.Empty;
    /// <summary>
    /// Empty for English; otherwise an instruction sentence appended to each per-batch summary
    /// prompt.
    /// </summary>
    string summaryLanguageString = string.Empty;
    string directory;
    /// <summary>
    /// Each item is (batch start, batch end, segments of the batch); Summarize treats a null from
    /// DequeueAsync as the end of input, which Drain triggers with CompleteAdding.
    /// </summary>
    private AwaitableQueue<Tuple<double, double, List<SttResult>>> summarizeTasksAwaitableQueue;
    private Task? summarizeTask;
    private ILlmClient _llmClient;
    private ModelPaths modelPaths;
    private string modelBasePath;
    ProfanityDetector profanityDetector;
    /// <summary>
    /// Started in the constructor and awaited where the model is needed, so loading overlaps with
    /// the first segments being buffered.
    /// </summary>
    private Task<ILlmModel> _loadModelTask;

	private DibModules dibModules;
    /// <summary>
    /// Media time summarized per second of wall-clock time since construction; stays 0 until the
    /// first batch finishes.
    /// </summary>
    private double summarizationRate = 0;
    private long summarizationStartTime = 0;

    // Split text into segments that fit the context window, summarize each segment with the model, and join the shortened segments (separated by spaces)
    private static async Task<string> CompressPrompt(string prompt, ILlmModel model, int modelContextTokenSize)
    {
        List<string> accumulatedWords = new List<string>();
        int maxTokensPerSegment = modelContextTokenSize;
        int currentTokenCount = 0;
        StringBuilder currentSegment = new StringBuilder();

        // Splitting on single spaces keeps newlines and tabs inside words, and each word's tokens
        // are counted on its own, so the segment total only approximates the count of the joined
        // text.
        string[] words = prompt.Split(' ');
        foreach (var word in words)
        {
            int currentWordTokenCount =
                await model.GetTokenCount(word, CancellationToken.None);

            // Flush the segment before it would pass the limit: with a limit of 8000, a running
            // total of 7995 and a 10-token word, the segment closes at 7995 and the word starts
            // the next one.
            if (currentTokenCount + currentWordTokenCount > maxTokensPerSegment)
            {
                accumulatedWords.Add(currentSegment.ToString());

                currentSegment.Clear();
                currentTokenCount = 0;
            }

            currentSegment.Append(word).Append(' ');
            currentTokenCount += currentWordTokenCount;
        }

        // Keep the final, partially filled segment.
        if (currentSegment.Length > 0)
        {
            accumulatedWords.Add(currentSegment.ToString());
        }

        List<string> accumulatedSentences = new List<string>();

        foreach (var sentence in accumulatedWords)
        {
            var compressionPrompt =
                "Summarize the following text in a short paragraph: '" + sentence + "'. \n\n Only include the summary in your response. Do not start sentences with phrases like \"The audio transcript reports\" or \"The transcript also mentions\" or \"Here is a five-paragraph summary of the media file:\".";

            StringBuilder fullSummary = new StringBuilder();
            // The using declaration disposes each session at the end of its loop iteration, so
            // every segment gets a fresh session and, with an empty history, is shortened without
            // seeing the other segments.
            using var session = await model.GetChatSession("", CancellationToken.None);
            await foreach (var responseToken in session.ChatCompletion(BuildChatRequest(compressionPrompt, new List<LlmChatHistory>()),
                               CancellationToken.None))
            {
                // Empty stream tokens are skipped; the rest are concatenated in arrival order.
                if (!string.IsNullOrEmpty(responseToken))
                {
                    fullSummary.Append(responseToken);
                }
            }

            accumulatedSentences.Add(fullSummary.ToString());
        }


        // join the compressed segments back together
        var reconstructedText = new StringBuilder();
        foreach (var accumulatedSentence in accumulatedSentences)
        {
            reconstructedText.Append(accumulatedSentence).Append(' ');
        }

        // The result keeps a trailing space and its length depends on what the model returns, so
        // the callers count its tokens again after each round.
        var reconstructedString = reconstructedText.ToString();

        return reconstructedString;
    }

    /// <summary>
    /// Supplies the phrase that follows "The length of the summary needs to be" in the batch and
    /// summary-of-summaries prompts; any value outside the three named cases throws
    /// ArgumentOutOfRangeException, which faults the background task.
    /// </summary>
    static string GetSummaryLengthPrompt(SummaryLengths summaryLength)
    {
        switch (summaryLength)
        {
            case SummaryLengths.Short:
                return "one sentence";
            case SummaryLengths.Medium:
                return "one paragraph";
            case SummaryLengths.Long:
                return "five detailed paragraphs";
            default:
                throw new ArgumentOutOfRangeException(nameof(summaryLength),
                    summaryLength,
                    null);
        }
    }

    /// <summary>
    /// Cuts off everything from the last tab onward, so for a tab-separated line it drops the last
    /// field: "A&lt;TAB&gt;B&lt;TAB&gt;C" becomes "A&lt;TAB&gt;B". Null and empty input come back
    /// unchanged.
    /// </summary>
    public static string RemoveTextToRightOfLastTab(string input)
    {
        // Check if the string is null or empty, return it directly if so
        if (string.IsNullOrEmpty(input))
        {
            return input;
        }

        int lastTabIndex = input.LastIndexOf('\t');

        // If there is no tab in the string, return the string unchanged
        if (lastTabIndex == -1)
        {
            return input;
        }

        // Return the substring up to but not including the last tab
        return input.Substring(0, lastTabIndex);
    }

    /// <summary>
    /// Trims all trailing whitespace, not only a newline: "Calm\n\n " becomes "Calm". Null becomes
    /// an empty string, so callers can test the result with IsNullOrWhiteSpace without a null
    /// check.
    /// </summary>
    public static string RemoveLastNewline(string input)
    {
        return input?.TrimEnd() ?? string.Empty;
    }

    /// <summary>
    /// Reads settings, prepares output files and the language instruction, then starts the model
    /// load and the background Summarize task; it throws when summarizationModel is missing, after
    /// any output files have already been truncated.
    /// </summary>
    public TextSummarizer(Configuration configuration, DibModules dibModules)
    {
        this.configuration = configuration;
        modelPaths = new ModelPaths(configuration);
        modelBasePath = modelPaths.ModelPath;
        this.dibModules = dibModules;
        // A null summaryLength falls back to the enum's default value.
        summaryLength = configuration.summaryLength ?? default;
        desiredSummaryDuration = configuration.desiredSummaryDuration ?? 120.0;
        resultsToBeSummarizedList = new List<SttResult>();
        finalSummariesList = new List<Summary>();
        summaryChatHistory = new List<LlmChatHistory>();
        textSentimentChatHistory = new List<LlmChatHistory>();
        userPromptForSummary = configuration.userPromptForSummary;

        // Output files are created empty on every run; Summarize only appends when File.Exists, so
        // without this step nothing would be written.
        if (configuration.outputs?.summaryOutputFilePath != null)
        {
            partialSummaryFilePath = configuration.outputs.summaryOutputFilePath;
            directory = Path.GetDirectoryName(partialSummaryFilePath);
            if (!string.IsNullOrEmpty(directory))
            {
                Directory.CreateDirectory(directory);
            }

            File.WriteAllText(partialSummaryFilePath, string.Empty);
        }

        if (configuration.outputs?.fullClipSummaryOutputFilePath != null)
        {
            fullClipSummaryFilePath = configuration.outputs.fullClipSummaryOutputFilePath;
            directory = Path.GetDirectoryName(fullClipSummaryFilePath);
            if (!string.IsNullOrEmpty(directory))
            {
                Directory.CreateDirectory(directory);
            }

            File.WriteAllText(fullClipSummaryFilePath, string.Empty);
        }

        if (configuration.profanityCSVFile != null)
        {
            profanityDetector = new ProfanityDetector(configuration);
        }

        // For non-English languages the enum name must equal a .NET culture Name exactly to get
        // its DisplayName; with no match the model is told to use the transcript's language
        // instead.
        if ((configuration.language ?? SpeechLanguages.en) != SpeechLanguages.en)
        {
            var culture = CultureInfo.GetCultures(CultureTypes.AllCultures)
                .FirstOrDefault(c => c.Name == configuration.language.ToString());
            var languageDisplayName = culture?.DisplayName;
            if (!string.IsNullOrEmpty(languageDisplayName))
            {
                summaryLanguageString = $" Write the summary in {languageDisplayName}.";
            }
            else
            {
                summaryLanguageString = " Write the summary in the same language as the transcript.";
            }
        }

        var summarizationModel = configuration.summarizationModel;

        if (summarizationModel == null)
        {
            throw new Exception("summarizationModel not set");
        }

        // Nullable sharing flags are treated as false when unset.
        _llmClient = LlmClientFactory.Create(modelBasePath, configuration.apiKey, configuration.sharedRouterPort, configuration.allowModelSharing ?? false, configuration.allowDuplicateModelInstances ?? false);

        // Not awaited: the load runs while Submit buffers segments, and Summarize,
        // GenerateSummaryOfSummaries and Drain await or read this task when they need the model.
        _loadModelTask = _llmClient.LoadModel(modelBasePath, summarizationModel.Value, modelContextTokenSize,
            configuration.useGPU, null, CancellationToken.None);

        summarizeTasksAwaitableQueue = new AwaitableQueue<Tuple<double, double, List<SttResult>>>();
        // The consumer starts at once and waits on the queue; the timestamp for the rate is taken
        // afterwards, so the rate includes model loading time.
        summarizeTask = SummarizeWithChildDiagnostics();
        summarizationStartTime = Stopwatch.GetTimestamp();
    }

    /// <summary>
    /// Returns the background consumer, which completes after Drain has completed the queue and
    /// every batch plus the optional summary of summaries is processed, or faults on the first
    /// error.
    /// </summary>
    public Task GetSummarizeTask()
    {
        return summarizeTask;
    }

    /// <summary>
    /// Buffers one segment on the caller's side and queues a batch once the buffer spans
    /// desiredSummaryDuration; a fault in the background task is rethrown here on the next call, so
    /// errors reach the producer.
    /// </summary>
    public void Submit(SttResult resultSegment)
    {
        if (summarizeTask == null)
        {
            throw new Exception("summarization task == null");
        }

        if (summarizeTask.IsFaulted)
        {
            throw summarizeTask.Exception ?? new Exception("summarization task faulted without exception");
        }

        if (profanityDetector != null)
        {
            // Profanity handling runs before buffering, so the model only sees the returned
            // segment.
            resultSegment = profanityDetector.DetectProfanity(resultSegment);
        }

        resultsToBeSummarizedList.Add(resultSegment);
        // The span runs from the first buffered segment's Start to this segment's End: with the
        // first at 10.0 and a threshold of 120, a segment ending at 130.5 gives 120.5 and queues
        // the batch, while one ending at 129.9 keeps buffering.
        var durationOFResultSegments = resultSegment.End - resultsToBeSummarizedList[0].Start;

        if (durationOFResultSegments >= desiredSummaryDuration)
        {
            Log.Information($"\nCreating Summary for the past {durationOFResultSegments:F2} seconds\n");

            // The copy goes to the queue and the buffer is cleared, so the next segment starts a
            // new batch while the consumer works on its own list.
            var resultsToBeSummarizedListCopy = new List<SttResult>(resultsToBeSummarizedList);
            resultsToBeSummarizedList.Clear();


            double startTime = resultsToBeSummarizedListCopy[0].Start;
            double endTime = resultsToBeSummarizedListCopy[^1].End;

            summarizeTasksAwaitableQueue.Enqueue(
                new Tuple<double, double, List<SttResult>>(startTime, endTime,
                    resultsToBeSummarizedListCopy));
        }
    }

    // Actually end summarization task and wait for this to finish!
    public void Drain()
    {
        // Drain blocks the caller until all queued work is done, so it is meant as the last call;
        // a task that has already faulted makes it throw before anything is flushed.
        if (summarizeTask == null || summarizeTask.IsFaulted)
        {
            throw new Exception("Summarization task has encountered an error.");
        }

        // Whatever remains is queued regardless of its length, so the tail of the clip is
        // summarized even when shorter than desiredSummaryDuration.
        if (resultsToBeSummarizedList.Count > 0)
        {
            var resultsToBeSummarizedListCopy =
                new List<SttResult>(resultsToBeSummarizedList);
            resultsToBeSummarizedList.Clear();

            double startTime = resultsToBeSummarizedListCopy[0].Start;
            double endTime = resultsToBeSummarizedListCopy[^1].End;
            double duration = endTime - startTime;

            Log.Information($"\nCreating Summary for the past {duration:F2} seconds\n");

            summarizeTasksAwaitableQueue.Enqueue(
                new Tuple<double, double, List<SttResult>>(startTime, endTime,
                    resultsToBeSummarizedListCopy));
        }

        // After this, DequeueAsync yields null once the queue is empty, which ends the Summarize
        // loop and leads to the summary of summaries.
        summarizeTasksAwaitableQueue.CompleteAdding();
        if (summarizeTask.IsFaulted)
        {
            // I am currently only logging the error here because I am switched to a design where it is thrown from
            // the submit function above.
            Log.Error($"summarizer exception: {summarizeTask.Exception}");
        }
        else
        {
            // If the task faults while waiting, Wait throws an AggregateException to the caller
            // and the model disposal below is not reached.
            summarizeTask.Wait();
        }

		try
		{
			// Result blocks until loading finishes and rethrows a load failure; the catch below
			// swallows either case.
			_loadModelTask.Result?.Dispose();
		}
		catch (Exception)
		{
			// ignore exceptions from trying to dispose of the child
			// problems may arise because summarize task has completed and the child
			// is still in the process of being unloaded on the llm-router
		}
    }

    /// <summary>
    /// Runs Summarize and, on any exception, logs the model's diagnostic tail before rethrowing, so
    /// the returned task still faults and Submit and Drain see IsFaulted.
    /// </summary>
    private async Task SummarizeWithChildDiagnostics()
    {
        try
        {
            await Summarize();
        }
        catch (Exception loggedException)
        {
            // The model is passed only when loading succeeded; a failed or unfinished load gives
            // null.
            await LlmDiagnostics.LogChildTailAsync(
                _loadModelTask is { IsCompletedSuccessfully: true } t ? t.Result : null,
                nameof(TextSummarizer),
                loggedException);
            throw;
        }
    }

    /// <summary>
    /// Single consumer of the batch queue: for each batch it builds the summary prompt, fits it
    /// into the context, streams the summary, then does the same for a one-word sentiment, records
    /// both and appends a line to the partial summary file.
    /// </summary>
    private async Task Summarize()
    {
        while (true)
        {
            var tasksPair = await summarizeTasksAwaitableQueue.DequeueAsync();
            if (tasksPair is null)
                break;

            var (startTime, endTime, resultsToBeSummarizedListCopy) = tasksPair;

            var textToSummarize = new StringBuilder();
            // Segment texts are joined with no separator, so spacing between segments comes only
            // from the texts themselves; null texts are skipped.
            foreach (var resultSegment in resultsToBeSummarizedListCopy)
            {
                if (resultSegment.Text != null)
                {
                    textToSummarize.Append(resultSegment.Text);
                }
            }

            summaryPrompt =
                $"You are a media production expert in charge of summarizing the content in a media file. The length of the summary needs to be {GetSummaryLengthPrompt(summaryLength)}. \n\n Here is the text enclosed in single quotes: '{textToSummarize}'. \n\n Only include the summary in your response. Do not include any headers in your response. Do not start sentences with phrases like \"The audio transcript reports\" or \"The transcript also mentions\" or \"Here is a five-paragraph summary of the media file:\". \n\n Never output a blank response." +
                summaryLanguageString;

            var finalSummaryResult = new StringBuilder();
            var fullSummary = new StringBuilder();

            // The first batch waits here for the load started in the constructor; a failed load
            // throws and faults the task.
            var model = await _loadModelTask;

            // This holds the running token count of the history plus the new
            // prompt, and it is compared against modelContextTokenSize.
            var chatHistoryTokenCount = 0;
            foreach (var previous in summaryChatHistory)
            {
                chatHistoryTokenCount +=
                    await model.GetTokenCount(previous.Prompt, CancellationToken.None);
                chatHistoryTokenCount +=
                    await model.GetTokenCount(previous.Response, CancellationToken.None);
            }

            // Budget example: a history of 4000 tokens plus a 2500-token prompt gives 6500, and
            // 6500 + 2048 = 8548 > 8000, so the loop below runs; dropping an oldest pair worth
            // 1500 leaves 5000, and 5000 + 2048 fits.
            chatHistoryTokenCount +=
                await model.GetTokenCount(summaryPrompt, CancellationToken.None);
            Log.Information($"Summary Context token count: {chatHistoryTokenCount}");

            // Compression starts from this batch's raw transcript, and each further round
            // compresses the previous round's output.
            var summariesToCompress = textToSummarize.ToString();

            // shorten chat history until it plus the requested output tokens fits the context window
            while (chatHistoryTokenCount + ResponseTokens > modelContextTokenSize)
            {
                Log.Information($"Context token limit of {modelContextTokenSize} tokens exceeded");

                // History is dropped first, one oldest pair at a time; only when it is empty is
                // the transcript itself compressed. Removed pairs are gone for all later batches
                // and for the summary of summaries.
                if (summaryChatHistory.Count > 0)
                {
                    var previous = summaryChatHistory[0];
                    chatHistoryTokenCount -=
                        await model.GetTokenCount(previous.Prompt, CancellationToken.None);
                    chatHistoryTokenCount -=
                        await model.GetTokenCount(previous.Response, CancellationToken.None);

                    summaryChatHistory.RemoveAt(0);
                    Log.Information("Removed oldest entry in chat history");
                }
                else
                {
                    summariesToCompress = await CompressPrompt(summariesToCompress, model, modelContextTokenSize);

                    summaryPrompt =
                        $"You are a media production expert in charge of summarizing the content in a media file. The length of the summary needs to be {GetSummaryLengthPrompt(summaryLength)}. \n\n Here is the text enclosed in single quotes: '{summariesToCompress}'. \n\n Only include the summary in your response. Do not include any headers in your response. Do not start sentences with phrases like \"The audio transcript reports\" or \"The transcript also mentions\" or \"Here is a five-paragraph summary of the media file:\". \n\n Never output a blank response." +
                        summaryLanguageString;

                    // The history is empty in this branch, so the prompt alone is the new count.
                    chatHistoryTokenCount = await model.GetTokenCount(summaryPrompt, CancellationToken.None);

                    Log.Information("Reduced summary context token count using prompt compression");
                }

                Log.Information($"Reduced summary context token count: {chatHistoryTokenCount}");
            }

            // Create a fresh chat session for this summary (session holds per-turn state)
            var session = await model.GetChatSession("", CancellationToken.None);

            // The request replays summaryChatHistory as user/assistant turns before this prompt,
            // so the model sees earlier summaries as context.
            await foreach (var responseToken in session.ChatCompletion(
                               BuildChatRequest(summaryPrompt, summaryChatHistory), CancellationToken.None))
            {
                if (!string.IsNullOrEmpty(responseToken))
                {
                    fullSummary.Append(responseToken);
                }
            }

            session.Dispose();

            var elapsedTime = Stopwatch.GetElapsedTime(summarizationStartTime);
            // Guards the division: a batch ending at 240 after 60 seconds of wall time sets the
            // rate to 4.0.
            if (elapsedTime.TotalSeconds != 0)
            {
                summarizationRate = endTime / elapsedTime.TotalSeconds;
            }

            var finalSummaryText = RemoveLastNewline(fullSummary.ToString());

            // The partial-file line is tab separated: summary, start, end, sentiment, start time
            // code, end time code, with times printed to two decimals.
            finalSummaryResult.Append($"{finalSummaryText}\t");
            finalSummaryResult.Append($"{startTime:F2}\t{endTime:F2}\t");

            // Added before the blank check below, so even an empty response becomes history for
            // later requests.
            summaryChatHistory.Add(new LlmChatHistory(summaryPrompt, finalSummaryText));

            Log.Information($"Summary from {startTime:F2} to {endTime:F2} successfully completed");

            // Sentiment is judged on the raw batch transcript, not on the summary just produced.
            textSentimentPrompt =
                $"Respond with just one word that best captures the sentiment for this text: {textToSummarize} \n\n Do not include anything else in your response. \n\n Never output a blank response.";

            var sentimentTextResponse = new StringBuilder();
            var chatHistoryTokenCountForSummarySentiments = 0;

            foreach (var previous in textSentimentChatHistory)
            {
                chatHistoryTokenCountForSummarySentiments +=
                    await model.GetTokenCount(previous.Prompt, CancellationToken.None);
                chatHistoryTokenCountForSummarySentiments +=
                    await model.GetTokenCount(previous.Response, CancellationToken.None);
            }

            chatHistoryTokenCountForSummarySentiments +=
                await model.GetTokenCount(textSentimentPrompt, CancellationToken.None);
            Log.Information(
                $"Sentiment Context token count: {chatHistoryTokenCountForSummarySentiments}");

            var summarySentimentsToCompress = textToSummarize.ToString();

            // Same trimming as for the summary, applied to the sentiment history and a copy of the
            // transcript.
            while (chatHistoryTokenCountForSummarySentiments + ResponseTokens > modelContextTokenSize)
            {
                Log.Information(
                    $"Sentiment Context token limit of {modelContextTokenSize} tokens exceeded");

                if (textSentimentChatHistory.Count > 0)
                {
                    var previous = textSentimentChatHistory[0];
                    chatHistoryTokenCountForSummarySentiments -=
                        await model.GetTokenCount(previous.Prompt, CancellationToken.None);
                    chatHistoryTokenCountForSummarySentiments -=
                        await model.GetTokenCount(previous.Response, CancellationToken.None);

                    textSentimentChatHistory.RemoveAt(0);
                    Log.Information("Removed oldest entry in sentiment chat history");
                }
                else
                {
                    summarySentimentsToCompress = await CompressPrompt(summarySentimentsToCompress, model, modelContextTokenSize); // compress the summary sentiments;

                    textSentimentPrompt =
                        $"Respond with just one word that best captures the sentiment for this text: {summarySentimentsToCompress} \n\n Do not include anything else in your response. \n\n Never output a blank response.";

                    chatHistoryTokenCountForSummarySentiments = await model.GetTokenCount(textSentimentPrompt, CancellationToken.None);

                    Log.Information("Reduced sentiment context token count using prompt compression");
                }

                Log.Information(
                    $"Reduced sentiment context token count: {chatHistoryTokenCountForSummarySentiments}");
            }

            // Create a fresh chat session for sentiment (separate from summary session)
            var sentimentSession = await model.GetChatSession("", CancellationToken.None);

            await foreach (var responseToken in sentimentSession.ChatCompletion(
                               BuildChatRequest(textSentimentPrompt, textSentimentChatHistory), CancellationToken.None))
            {
                if (!string.IsNullOrEmpty(responseToken))
                {
                    sentimentTextResponse.Append(responseToken);
                }
            }

            sentimentSession.Dispose();

            var sentimenttext = RemoveLastNewline(sentimentTextResponse.ToString());

            textSentimentChatHistory.Add(new LlmChatHistory(textSentimentPrompt, sentimenttext));
            Log.Information(
                $"Text Sentiment from {startTime:F2} to {endTime:F2} successfully completed");

            finalSummaryResult.Append($"{sentimenttext}\t");
            finalSummaryResult.Append(
                $"{resultsToBeSummarizedListCopy.First().StartTimeCode}\t{resultsToBeSummarizedListCopy.Last().EndTimeCode}");

            // A batch is recorded and written only when both replies contain non-whitespace text;
            // otherwise it is logged with its prompt and skipped, and GetProgress does not advance
            // past it.
            if (!string.IsNullOrWhiteSpace(finalSummaryText) &&
                !string.IsNullOrWhiteSpace(sentimenttext))
            {
                finalSummariesList.Add(new Summary()
                {
                    Text = finalSummaryText, Start = startTime, End = endTime, Sentiment = sentimenttext,
                    StartTimeCode = resultsToBeSummarizedListCopy.First().StartTimeCode,
                    EndTimeCode = resultsToBeSummarizedListCopy.Last().EndTimeCode
                });

                // Two newlines leave a blank line between entries in the file.
                finalSummaryResult.AppendLine();
                finalSummaryResult.AppendLine();

                if (File.Exists(partialSummaryFilePath))
                {
                    await File.AppendAllTextAsync(partialSummaryFilePath, finalSummaryResult.ToString());
                }
            }
            else
            {
                Log.Warning(
                    $"Skipping summary from {startTime:F2} to {endTime:F2} due to empty response");
                Log.Warning($"Summary text: {finalSummaryText}");
                Log.Warning($"Sentiment text: {sentimenttext}");
                Log.Warning($"Prompt: {summaryPrompt}");
                Log.Warning($"Text to summarize: {textToSummarize}");
            }
        }

        // Runs once, after the queue is drained, and only when a full-clip output path was
        // configured; otherwise finalSummariesList holds batch summaries only.
        if (fullClipSummaryFilePath != string.Empty)
        {
            await GenerateSummaryOfSummaries();
        }
    }

    /// <summary>
    /// Summarizes the joined batch summaries with the summary history, which still holds the batch
    /// pairs left after trimming; a non-blank userPromptForSummary replaces the length instruction.
    /// The result and its sentiment are added to finalSummariesList and written as one line to the
    /// full-clip file.
    /// </summary>
    private async Task GenerateSummaryOfSummaries()
    {
        // With no recorded batch summaries there is nothing to combine, and no line is written.
        if (finalSummariesList.Count == 0)
        {
            Log.Warning("Skipping summary of summaries: no summaries were generated");
            return;
        }

        StringBuilder summariesText = new StringBuilder();
        foreach (var summary in finalSummariesList)
        {
            summariesText.Append(summary.Text).Append(' ');
        }

        if (!string.IsNullOrWhiteSpace(userPromptForSummary))
        {
            summaryOfSummariesPrompt =
                $"You are a media production expert in charge of summarizing the content in a media file. Here are additional instructions for this summarization task: {userPromptForSummary} \n\n Here is the text enclosed in single quotes: '{summariesText}'. \n\n Only include the summary in your response. Do not include any headers in your response. Do not start sentences with phrases like \"The audio transcript reports\" or \"The transcript also mentions\" or \"Here is a five-paragraph summary of the media file:\". \n\n Never output a blank response.";
        }
        else
        {
            summaryOfSummariesPrompt =
                $"You are a media production expert in charge of summarizing the content in a media file. The length of the summary needs to be {GetSummaryLengthPrompt(summaryLength)}. \n\n Here is the text enclosed in single quotes: '{summariesText}'. \n\n Only include the summary in your response. Do not include any headers in your response. Do not start sentences with phrases like \"The audio transcript reports\" or \"The transcript also mentions\" or \"Here is a five-paragraph summary of the media file:\". \n\n Never output a blank response.";
        }

        var finalSummaryResult = new StringBuilder();
        var fullSummary = new StringBuilder();

        var model = await _loadModelTask;

        var chatHistoryTokenCount = 0;
        foreach (var previous in summaryChatHistory)
        {
            chatHistoryTokenCount += await model.GetTokenCount(previous.Prompt, CancellationToken.None);
            chatHistoryTokenCount += await model.GetTokenCount(previous.Response, CancellationToken.None);
        }

        chatHistoryTokenCount += await model.GetTokenCount(summaryOfSummariesPrompt, CancellationToken.None);
        Log.Information($"Summary of Summaries Context token count: {chatHistoryTokenCount}");

        var summariesToCompress = summariesText.ToString();

        // The history holds earlier batch pairs, so those are dropped first; compression of the
        // joined summaries starts only once the history is empty.
        while (chatHistoryTokenCount + ResponseTokens > modelContextTokenSize)
        {
            Log.Information($"Context token limit of {modelContextTokenSize} tokens exceeded");

            if (summaryChatHistory.Count > 0)
            {
                var previous = summaryChatHistory[0];
                chatHistoryTokenCount -= await model.GetTokenCount(previous.Prompt, CancellationToken.None);
                chatHistoryTokenCount -= await model.GetTokenCount(previous.Response, CancellationToken.None);

                summaryChatHistory.RemoveAt(0);
                Log.Information("Removed oldest entry in chat history");
            }
            else
            {
                summariesToCompress = await CompressPrompt(summariesToCompress, model, modelContextTokenSize);

                if (!string.IsNullOrWhiteSpace(userPromptForSummary))
                {
                    summaryOfSummariesPrompt =
                        $"You are a media production expert in charge of summarizing the content in a media file. Here are additional instructions for this summarization task: {userPromptForSummary} \n\n Here is the text enclosed in single quotes: '{summariesToCompress}'. \n\n Only include the summary in your response. Do not include any headers in your response. Do not start sentences with phrases like \"The audio transcript reports\" or \"The transcript also mentions\" or \"Here is a five-paragraph summary of the media file:\". \n\n Never output a blank response.";
                }
                else
                {
                    summaryOfSummariesPrompt =
                        $"You are a media production expert in charge of summarizing the content in a media file. The length of the summary needs to be {GetSummaryLengthPrompt(summaryLength)}. \n\n Here is the text enclosed in single quotes: '{summariesToCompress}'. \n\n Only include the summary in your response. Do not include any headers in your response. Do not start sentences with phrases like \"The audio transcript reports\" or \"The transcript also mentions\" or \"Here is a five-paragraph summary of the media file:\". \n\n Never output a blank response.";
                }

                chatHistoryTokenCount = await model.GetTokenCount(summaryOfSummariesPrompt, CancellationToken.None);

                Log.Information("Reduced summary context token count using prompt compression");
            }

            Log.Information($"Reduced summary context token count: {chatHistoryTokenCount}");
        }

        // Create a fresh chat session for summary of summaries
        var fullSummarySession = await model.GetChatSession("", CancellationToken.None);

        await foreach (var responseToken in fullSummarySession.ChatCompletion(
                           BuildChatRequest(summaryOfSummariesPrompt, summaryChatHistory), CancellationToken.None))
        {
            if (!string.IsNullOrEmpty(responseToken))
            {
                fullSummary.Append(responseToken);
            }
        }

        fullSummarySession.Dispose();

        var finalSummaryText = RemoveLastNewline(fullSummary.ToString());

        finalSummaryResult.Append($"{finalSummaryText}\t");
        // The full-clip line spans from 0.00 to the End of the last recorded batch and, unlike
        // batch lines, carries no time codes.
        finalSummaryResult.Append($"0.00\t{finalSummariesList.Last().End:F2}\t");

        summaryChatHistory.Add(new LlmChatHistory(summaryOfSummariesPrompt, finalSummaryText));

        Log.Information($"Summary of summaries successfully completed");

        // This first sentiment prompt is worded differently; if compression is needed, the rebuilt
        // prompt uses the per-batch wording.
        textSentimentPrompt =
            $"Summarize the sentiment of this summary in just one word: {summariesText} \n\n Do not include anything else in your response. \n\n Never output a blank response.";

        var sentimentTextResponse = new StringBuilder();
        var chatHistoryTokenCountForSummarySentiments = 0;
        foreach (var previous in textSentimentChatHistory)
        {
            chatHistoryTokenCountForSummarySentiments +=
                await model.GetTokenCount(previous.Prompt, CancellationToken.None);
            chatHistoryTokenCountForSummarySentiments +=
                await model.GetTokenCount(previous.Response, CancellationToken.None);
        }

        chatHistoryTokenCountForSummarySentiments +=
            await model.GetTokenCount(textSentimentPrompt, CancellationToken.None);
        Log.Information(
            $"Sentiment Context token count: {chatHistoryTokenCountForSummarySentiments}");

        var summarySentimentsToCompress = summariesText.ToString();

        while (chatHistoryTokenCountForSummarySentiments + ResponseTokens > modelContextTokenSize)
        {
            Log.Information(
                $"Sentiment Context token limit of {modelContextTokenSize} tokens exceeded");

            if (textSentimentChatHistory.Count > 0)
            {
                var previous = textSentimentChatHistory[0];
                chatHistoryTokenCountForSummarySentiments -=
                    await model.GetTokenCount(previous.Prompt, CancellationToken.None);
                chatHistoryTokenCountForSummarySentiments -=
                    await model.GetTokenCount(previous.Response, CancellationToken.None);

                textSentimentChatHistory.RemoveAt(0);
                Log.Information("Removed oldest entry in sentiment chat history");
            }
            else
            {
                summarySentimentsToCompress = await CompressPrompt(summarySentimentsToCompress, model, modelContextTokenSize); // compress the summary sentiments;

                textSentimentPrompt =
                    $"Respond with just one word that best captures the sentiment for this text: {summarySentimentsToCompress} \n\n Do not include anything else in your response. \n\n Never output a blank response.";

                chatHistoryTokenCountForSummarySentiments = await model.GetTokenCount(textSentimentPrompt, CancellationToken.None);

                Log.Information("Reduced sentiment context token count using prompt compression");
            }

            Log.Information(
                $"Reduced sentiment context token count: {chatHistoryTokenCountForSummarySentiments}");
        }

        // Create a fresh chat session for sentiment of summary of summaries
        var sentimentSession2 = await model.GetChatSession("", CancellationToken.None);

        await foreach (var responseToken in sentimentSession2.ChatCompletion(
                           BuildChatRequest(textSentimentPrompt, textSentimentChatHistory), CancellationToken.None))
        {
            if (!string.IsNullOrEmpty(responseToken))
            {
                sentimentTextResponse.Append(responseToken);
            }
        }

        sentimentSession2.Dispose();

        var sentimenttext = RemoveLastNewline(sentimentTextResponse.ToString());

        textSentimentChatHistory.Add(new LlmChatHistory(textSentimentPrompt, sentimenttext));
        Log.Information($"Text Sentiment for summary of summaries successfully completed");

        finalSummaryResult.Append($"{sentimenttext}");

        if (!string.IsNullOrWhiteSpace(finalSummaryText) &&
            !string.IsNullOrWhiteSpace(sentimenttext))
        {
            // Last() is evaluated before Add, so End is the last batch's End, and GetProgress
            // reports the same value after this entry is added.
            finalSummariesList.Add(new Summary()
                { Text = finalSummaryText, Start = 0, End = finalSummariesList.Last().End, Sentiment = sentimenttext });

            finalSummaryResult.AppendLine();
            finalSummaryResult.AppendLine();

            if (File.Exists(fullClipSummaryFilePath))
            {
                await File.AppendAllTextAsync(fullClipSummaryFilePath, finalSummaryResult.ToString());
            }
        }
        else
        {
            Log.Warning($"Skipping full clip summary due to empty response");
        }
    }

    /// <summary>
    /// Forwards the configured model name and the base model path to the downloader; a null model
    /// gives a null name.
    /// </summary>
    public async Task<int> GetDownloadProgress()
    {
        return await Downloader.GetProgressForModelAndPath(
            configuration?.summarizationModel?.ToString(),
            modelBasePath);
    }

    /// <summary>
    /// Percent of dibModules.Duration covered by the last recorded summary's End, truncated: End 90
    /// of a 360 duration gives 25. Returns 0 when the duration is zero or negative, or when nothing
    /// is recorded yet.
    /// </summary>
    public int GetProgress()
    {
        var duration = dibModules.Duration;
        if (duration <= 0)
            return 0;

        return (int)((finalSummariesList.LastOrDefault()?.End ?? 0) / duration * 100);
    }

    /// <summary>
    /// Holds the value from the last finished batch, not a running average.
    /// </summary>
    public double GetSummarizationRate()
    {
        return summarizationRate;
    }

    /// <summary>
    /// Returns the live list the background task appends to, not a snapshot; read it after the
    /// summarize task has completed to avoid seeing it change.
    /// </summary>
    public List<Summary> GetFinalSummariesList()
    {
        return finalSummariesList;
    }

    // BuildChatRequest that includes chat history
    private static ChatCompletionRequest BuildChatRequest(string prompt, IEnumerable<LlmChatHistory> chatHistory)
    {
        // Earlier pairs become alternating user and assistant messages in list order, and the new
        // prompt is the final user message.
        var messages = new List<Message>();

        // Add each chat history prompt and response as a message
        foreach (var chat in chatHistory)
        {
            messages.Add(new Message
            {
                role = "user",
                content = new List<Content>(1)
                    { new TextContent { type = "text", text = chat.Prompt } }
            });
            messages.Add(new Message
            {
                role = "assistant",
                content = new List<Content>(1)
                    { new TextContent { type = "text", text = chat.Response } }
            });
        }

        // Add the final prompt as the last user message
        messages.Add(new Message
        {
            role = "user",
            content = new List<Content>(1)
                { new TextContent { type = "text", text = prompt } }
        });

        // max_tokens matches the ResponseTokens reserve used in every budget check; stream = true
        // matches the callers, which read the reply token by token.
        return new ChatCompletionRequest
        {
            messages = messages,
            max_tokens = ResponseTokens,
            stream = true
        };
    }
}
