/*
 * Runs a caption translation as a long-running operation that exports no file. The constructor
 * records the project and program data, the selected caption ids, the source program, the language
 * pair and the model options; ProfanityFilter is set separately through its initializer. Start
 * opens a DI scope to resolve a logger and settings, then builds a LocalTranslationConverter from
 * all of these plus the GPU flag from SpeechToTextSettings. It awaits the converter and returns a
 * result carrying the project id and the program.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Obratia.Stanza.Converters;
using Obratia.Stanza.Converters.Workflow;
using Obratia.Llm;
using Obratia.Stanza.Profanity;
using Obratia.Stanza.Settings;
using Obratia.Stanza.SignalR.Dto;
using Obratia.Stanza.Ttml;

namespace Obratia.Stanza.LongRunningOperations.Operations;

public class LocalTranslator : Operation
{
    private readonly IServiceProvider _serviceProvider;
    private readonly ILongRunningOperationsNotificator _longRunningOperationsNotificator;
    public Guid ProgramId { get; init; }
    public IEnumerable<int> SelectedChannels { get; init; }
    public IEnumerable<ParagraphId> SelectedCaptionIds { get; init; }
    public ProgramDto ProgramDto { get; init; }
    public ProjectFullDto ProjectDto { get; init; }
    public bool DemoMode { get; init; }
    public ProgramDto SourceProgram { get; init; }
    public string SrcLanguage { get; init; }
    public string TargetLanguage { get; init; }
    public LlmModels? Model { get; init; }
    public bool Validate { get; init; }
    public bool Think { get; init; }
    public string Prompt { get; init; }
    public ProfanityWordList ProfanityFilter { get; init; }
    public override OperationType Type => OperationType.LocalTranslator;

    public override bool IsExportOperation => false;

    /// <summary>
    /// No export file name is resolved for a translation, so the base gets an empty name and batch
    /// is false.
    /// </summary>
    public LocalTranslator(Guid? operationId, Guid projectId, Guid programId, bool demoMode,
        string programName,
        IServiceProvider serviceProvider,
        ILongRunningOperationsNotificator longRunningOperationsNotificator,
        IEnumerable<ParagraphId> selectedCaptionIds,
        ProgramDto sourceProgram,
        string srcLanguage, string targetLanguage,
        LlmModels? model, bool validate, bool think, string prompt,
        string callerId,
        ProjectFullDto projectDto,
        ProgramDto programDto) : base(projectId, callerId, string.Empty, false, operationId)
    {
        this.ProgramId = programId;
        this._serviceProvider = serviceProvider;
        this._longRunningOperationsNotificator = longRunningOperationsNotificator;
        this.SelectedCaptionIds = selectedCaptionIds;
        this.ProgramsNames = new[] { programName };
        this.ProjectDto = projectDto;
        this.ProgramDto = programDto;
        this.DemoMode = demoMode;
        this.SourceProgram = sourceProgram;
        this.SrcLanguage = srcLanguage;
        this.TargetLanguage = targetLanguage;
        this.Model = model;
        this.Validate = validate;
        this.Think = think;
        this.Prompt = prompt;
    }

    public override async Task<OperationResult> Start()
    {
        using IServiceScope scope = _serviceProvider.CreateScope();
        // GetRequiredService throws if a type is not registered, so all three must be in the
        // container before Start runs. They come from the scope opened above, which lives until
        // Start returns.
        var loggerFactory = scope.ServiceProvider.GetRequiredService<ILogger<LocalTranslationConverter>>();
        var stt = scope.ServiceProvider.GetRequiredService<SpeechToTextSettings>();
        var dib = scope.ServiceProvider.GetRequiredService<DibProperties>();
        // Using declarations dispose in reverse order, so the converter is disposed before the
        // scope whose services it was given. ProfanityFilter is compiled here on each Start from
        // the stored word list.
        using var converter = new
            LocalTranslationConverter(loggerFactory, this.ProjectDto, this.Id, this.ProgramDto, this.DemoMode,
                this._longRunningOperationsNotificator, this.SelectedCaptionIds, this.SourceProgram,
                this.SrcLanguage, this.TargetLanguage, model: this.Model, useGpu: stt.UseGpu, validate: this.Validate, think: this.Think, prompt: this.Prompt, dib,
                this.CancellationToken)
                {
                    ProfanityFilter = Obratia.Stanza.Profanity.ProfanityFilter.Compile(this.ProfanityFilter),
                };
        await converter.Start();

        // The result carries ProjectDto.Id and the ProgramDto given at construction; nothing is
        // read back from the converter.
        return new NonExportOperationResult(this.ProjectDto.Id, this.ProgramDto);
    }
}
