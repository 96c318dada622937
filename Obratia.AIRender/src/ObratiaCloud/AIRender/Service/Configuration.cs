using Obratia.Llm;

namespace ObratiaCloud.AIRender.Service;

/// <summary>
/// Top-level orchestration configuration.
/// </summary>

    public class Configuration
    {
	    /// <summary>
		/// The file to administer AIRender to, over-riding any parameters posted in https.
		/// </summary>
		public required string videoFile { get; set; }

		/// <summary>
		/// stt audio track
		/// </summary>
		public int? track { get; init; }

		/// <summary>
		/// Language to use for generating captions.  (For translate:  source langauge you want to translate from.)
		/// </summary>
		public SpeechLanguages? language { get; init; }

		/// <summary>
		/// Speech model to use.
		/// </summary>
		public SpeechModels? model { get; init; }

		/// <summary>
		/// Location of the model file for a reference implementation.
		/// Supercedes Model.
		/// </summary>
		public string? modelPath { get; init; }

		/// <summary>
		/// Output translated captions
		/// </summary>
		public bool? translate { get; init; }

		/// <summary>
		/// Audio channel numbers to process independantly for speech from
		/// </summary>
		public int[]? selectedChannels { get; init; }

		/// <summary>
		/// Use the GPU, when available.
		/// </summary>
		public bool? useGPU { get; set; }

		/// <summary>
		/// Prompt to use for the speech model.  Sets verbage expecations and may valid 
		/// languages.
		/// - Prompt_words/serendipity/stewardship/allegory
		/// - Prompt_instructions/Do NOT use lists, bullet points, or headings./Please provide the transcription.
		/// - Prompt_greeting/Hello, welcome to my lecture.
		/// - Prompt_technical/The meeting focuses on `Kubernetes` and `Docker` containers.
		/// - Prompt_historical/Racism, etc.
		/// - Prompt_modern/We discussed the new `Asteroid Mining` regulations.
		/// - Prompt_cultural/A Diwali celebration with my nieces and nephews.
		/// - Prompt_punctuation/Hello! How are you? I'm doing great; thanks for asking.
		/// </summary>
		public string? prompt { get; init; }

		/// <summary>
		/// Use the CTC forced-alignment model to refine caption timing.
		/// </summary>
		public bool? refineTiming { get; init; }

		/// <summary>
		/// Settings defining stt framak chunk and overlap length.
		/// </summary>
		public double? chunkDurationSeconds { get; init; }

		/// <summary>
		/// Decode a chunk ahead of the current one, on a second whisper
		/// context.
		/// </summary>
		public bool? sttDecodePrefetch { get; init; }

		/// <summary>
		/// External processes communicate with the AWSManager via http.
		/// This is the maximum time to read the response, in milliseconds.  
		/// </summary>
		public int? readTimeout { get; init; }

		/// <summary>
		/// LLM Model to use for summarization, qa grading?, amongst other tasks.
		/// </summary>
		public LlmModels? summarizationModel { get; init; }

		/// <summary>
		/// How long, in words, to make an AI generated summary fo the media.
		/// </summary>
		public SummaryLengths? summaryLength { get; init; }

		/// <summary>
		/// How long to make the summary, in seconds.
		/// </summary>
		public double? desiredSummaryDuration { get; init; }

		/// <summary>
		/// User-defined prompt to add to the to summarize the media.
		/// </summary>
		public string? userPromptForSummary { get; init; }

		/// <summary>
		/// Enabled output-file toggles for this job.
		/// </summary>
		public Outputs? outputs { get; init; }


		/// <summary>
		/// Remove non-verbal results from the output.
		/// </summary>
		public bool? removeAllNonVerbalResults { get; init; }

		/// <summary>
		/// A csv file to use to spot for profanities
		/// </summary>
		public string? profanityCSVFile { get; init; }

		/// <summary>
		/// Experimental.
		/// </summary>
		public bool? useDtwTiming { get; init; }

		/// <summary>
		/// Force a portion of the audio to be processed by existing a time, measured in seconds.
		/// Time, like 309.5 seconds, after media began playing, measured in playout video frames. 
		/// </summary>
		public double? markInTime { get; init; }

		/// <summary>
		/// Force a portion of the audio to be processed by existing a time, measured in seconds.
		/// Time, like 309.5 seconds, after media began playing, measured in playout video frames. 
		/// </summary>
		public double? markOutTime { get; init; }

		/// <summary>
		/// Context size for the LLM.
		/// </summary>
		public uint? llmContextSize { get; init; }

		/// <summary>
		/// How many of the LLM model's layers to offload to GPU backend, when available.
		/// </summary>
		public int? gpuLayerCount { get; init; }

		/// <summary>
		/// How to split the LLM model across GPUs.
		/// </summary>
		public int? gpuSplitMode { get; init; }

		/// <summary>
		/// memory gatway key, if memory thread is set for finite persistence
		/// </summary>
		public string? apiKey { get; init; }

		/// <summary>
		/// Port of a shared LlmRouter, serving this process as well as others in this microservice domain.
		/// </summary>
		public int? sharedRouterPort { get; init; }

		/// <summary>
		/// Permit a model instance to service more than one request concurrently, if that is possible
		/// given the model size and hardware.
		/// </summary>
		public bool? allowModelSharing { get; init; }

		/// <summary>
		/// Amongst LLM models, a select few are light enough in resource consumption that
		/// multiple instances can apear in the shared router at the same time.  When enabled
		/// this feature faciliates resource distribution in multi-instance hardware environments.
		/// A notable example would be the consumption of VRAM while serving multiple concurrent 
		/// translations.
		/// </summary>
		public bool? allowDuplicateModelInstances { get; init; }

		/// <summary>
		/// Enable speaker diarization and stereo-channel cohort diarization.
		/// </summary>
		public bool? diarize { get; init; }

		/// <summary>
		/// Optional overrides for built-in diarization fitting/runtime defaults.
		/// </summary>
		public DiarizerConfiguration? diarizerConfiguration { get; init; }
    }
