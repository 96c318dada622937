/*
 * Runs one local speech-to-text pass over a media file and streams the captions it produces as
 * TTML. Start works out the timecode offset and frame rate, then runs the recognizer with
 * callbacks and waits for its final result. It then replays any cached result, finalizes speakers
 * and sends a last append marked as the final result. AddParagraph turns each recognized paragraph
 * into a timed TTML paragraph carrying speaker colours and change markers. Every tenth paragraph
 * it declares speakers, pushes the document built so far and empties its paragraphs, so later
 * pushes carry only new text. Dispose releases the capture and deletes a temporary media file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Xml.Linq;
using Microsoft.Extensions.Logging;
using Obratia.Stanza.Converters.Workflow;
using Obratia.Stanza.Persistence;
using Obratia.Stanza.SignalR.Dto;
using Obratia.Stanza.LongRunningOperations;
using Obratia.Stanza.Ttml;
using Obratia.Stanza.Validation.Rules;
using Log = Serilog.Log;
using Newtonsoft.Json;
using Obratia.Stanza.JobRunners;

namespace Obratia.Stanza.Converters;

public partial class LocalSpeechToTextConverter : IDisposable
{
    private static Regex MusicWords = new Regex(@"(♪|music|música|musique|musik|muziek|muzyka|音楽|BGM|音乐|音樂|مُوسِيقَى|hudba|μουσική|음악|musiikki|ดนตรี|संगीत)", RegexOptions.IgnoreCase);
    private static float _minEnergy = 0.0001f;
    private static Regex silence = new Regex(@"[([*][ ]*(silence|silent|silenzio|blank|no|audio)[ _]?(audio|out)?[ ]*[)\]*]",
        RegexOptions.IgnoreCase);

    private static Regex copyright =
        new Regex(@"^((©|copyright|\(c\)).(company|co|llc|ltd|inc|corp|gmbh|kk)[.]?)?(all rights reserved[.]?)?$",
            RegexOptions.IgnoreCase);

    private static Regex subscribe = new Regex(@"(like and subscribe|subscribe [\w]+ channel)", RegexOptions.IgnoreCase);

    /// <summary>
    /// Declare the speakers found so far, each as a <c>ttm:agent</c> carrying its colour, and the speaker change
    /// marker format where one is configured.
    /// </summary>
    private void DeclareSpeakers()
    {
        // The tele prefix is bound to the Obratia namespace and the marker format declared only
        // when a speaker change marker is configured.
        if (_speakerChangeMarker != null)
        {
            _ttml.EnsureNamespace("tele", TtmlNamespaces.Obratia);
            _ttml.SetSpeakerChangeMarkerFormat(_speakerChangeMarker.Template);
        }

        // Ordinal ordering gives a fixed declaration order whatever order the set holds its labels
        // in, e.g. "S10" comes before "S2".
        foreach (var speaker in _speakers.OrderBy(s => s, StringComparer.Ordinal))
        {
            // With no speaker identities, identity is null, so the agent is named by the engine
            // label and gets no profile.
            var identity = _speakerIds?.IdentityOf(speaker);
            _ttml.AddOrUpdateAgent(speaker, identity?.Name ?? speaker, "person", _speakerColors?.ColorFor(speaker));

            // Speakers with no known identity get only the agent declaration above.
            if (identity is null) continue;

            // The engine's label stays the agent's id; a known identity supplies the name shown for it.
            if (!string.IsNullOrWhiteSpace(identity.Name) && _ttml.AgentName(speaker) == speaker)
            {
                // The rename happens only while the agent's name is still the raw label, so a name
                // already set differently is left alone.
                _ttml.RenameAgent(speaker, identity.Name);
            }

            // Each identified speaker records the matched profile id and its score on its agent.
            _ttml.SetAgentProfile(speaker, identity.ProfileId, identity.Score);
        }
    }

    private void AddParagraph(string paragraphText, float? begin, float? end, double confidence, IReadOnlyList<string> lineSpeakers)
    {
        // Trimming before the split drops leading and trailing newlines, so there is no empty
        // first or last line; blank lines inside the text remain.
        var paragraph = paragraphText.Trim().Split('\n');
        var annotation = new SpeakerAnnotation
        {
            Marker = _speakerChangeMarker,
            Colors = TextColors,
            PreviousSpeaker = _previousSpeaker
        };

        // Each line's words are built with the speaker's colour and speaker change marker.
        var xElement = SpeakerAgents.BuildParagraph(paragraph, lineSpeakers, annotation, _projectDto.Configuration.MaxLineLength, !_captionsAreSegmented);
        // The last speaker is carried into the next paragraph, so a change marker is also placed
        // when the speaker changes across a paragraph boundary.
        _previousSpeaker = SpeakerAgents.LastSpeaker(lineSpeakers, _previousSpeaker);

        // The offset is added only when both the flag and the offset are set; a null begin or end
        // stays null. Example: begin 12.5 with an offset of 3600 s gives 3612.5.
        var pWrapper = new PElementWrapper(xElement)
        {
            Begin = _isOffsetted && _timecodeOffset != null ? begin + (float?)_timecodeOffset.TotalSeconds() : begin,
            End = _isOffsetted && _timecodeOffset != null ? end + (float?)_timecodeOffset.TotalSeconds() : end,
            Region = "Bottom",
            TextAlign = "center",
            Confidence = confidence
        };

        // the CEA-608 encoder only takes characters it has a code for, so the others are substituted.
        if (_strip608UnsupportedCharacters)
        {
            // Characters are replaced with a space under the default 608 rules, using the project
            // configuration.
            TTMLFormatting.SubstituteCharacters(
                pWrapper.XElement,
                CaptionsConfigurationDto.FromCaptionsConfigurationDto.Invoke(_projectDto.Configuration),
                " ",
                CharacterSet.Default608SubstituteRules);
        }

        _ttml.AddParagraph(pWrapper);
        // The counter counts every paragraph added by this converter and is never reset here, so
        // pushes happen at 10, 20, 30 and so on.
        _paragraphUpdate++;

        if (_paragraphUpdate % 10 == 0)
        {
            // Speakers are declared before each push, so every pushed document names the agents
            // its paragraphs refer to.
            DeclareSpeakers();

            _longRunningOperationsNotificator.NotifyProgramAppended(_programDto.Id, _ttml.ToString(), firstResult: _firstResult, replacePrevious: _replacePrevious);
            // Only the first push is flagged as the first result.
            _firstResult = false;
            // Removing all paragraphs after the push keeps each later push to the paragraphs added
            // since; the agent declarations stay in the document.
            _ = _ttml.BatchRemoveParagraph(_ttml.ParagraphWrappers.Select(pw => pw.Id).ToList());
        }
    }

    /// <summary>
    /// Finish up a single result: drain whatever the result formatter is still holding and declare the speakers
    /// the work that just finished found.
    /// </summary>
    private void FinalizeResults()
    {
        // The formatter is drained first, so speakers in results it still held are included when
        // speakers are declared.
        _ttsResultFormatter.Drain();
        DeclareSpeakers();
        LogRenumberedSpeakers();
    }

    /// <summary>
    /// Say which speaker labels of the engine were renumbered, to number them by first appearance and to keep
    /// clear of the speakers the program already has.
    /// </summary>
    private void LogRenumberedSpeakers()
    {
        // Null when no speaker identity mapping exists; nothing is logged then, or when no label
        // was renumbered.
        var renumbered = _speakerIds?.Remapped.ToList();
        if (renumbered is null || renumbered.Count == 0) return;

        _logger.LogInformation(
            "diarization: {count} of the engine's {total} speaker label(s) renumbered, to number them by first appearance and to clear the {claimed} speaker(s) the program already has: {mapping}",
            renumbered.Count, _speakerIds.Mapping.Count, _claimedSpeakerIds.Count,
            string.Join(", ", renumbered.Select(entry => entry.Key + " -> " + entry.Value)));
    }

    public async Task Start()
    {
        if (_isOffsetted)
        {
            (_timecodeOffset, _frameRate) = await _dibProperties.GetProjectTimeCodeOffset(_projectDto);
            // A frame rate of zero or less from the project timecode counts as no frame rate.
            _mediaFrameRate = _frameRate > 0 ? _frameRate : null;
        }
        else
        {
            _mediaFrameRate = await _dibProperties.TryGetFramerate(_videoFile);
        }

        if (_mediaFrameRate is null)
        {
            _logger.LogInformation("no framerate for {file}; caption times will be rounded to the millisecond", _videoFile);
        }

        _recognizer = new SpeechRunner("Stt", _logger);

        _ttsResultFormatter = NewResultFormatter();

        if (_diarize)
        {
            _logger.LogInformation(
                "diarization on: coloured caption text {colors}, speaker change marker {marker}, speaker profiles {profiles}",
                _diarization.ApplySpeakerColorsToText, _speakerChangeMarker?.Template ?? "(none)",
                _speakerProfiles is null ? "(none)" : string.Join(", ", _speakerProfiles.Select(p => p.Name)));
        }

        if (_projectDto.Configuration.Mode == CaptioningMode.Cea608 && !_strip608UnsupportedCharacters)
        {
            _logger.LogInformation(
                "608 project transcribing {language}, which CEA-608 cannot write: characters it has no code for will be left in the captions rather than stripped",
                string.IsNullOrWhiteSpace(_outputLanguage) ? "an auto-detected language" : _outputLanguage);
        }

        // Only the base language goes to the recognizer: "en-US" gives "en" and "pt_BR" gives
        // "pt"; a code without a separator is passed unchanged.
        var baseLanguage = _language.Split(new[] { '-', '_' })[0];
        try
        {
            // The recognizer reports through these callbacks while it runs; ResetForFinalPass and
            // OnSpeakerIdentities are passed only as delegates here.
            await _recognizer.Start(ProcessRecognizerResult, UpdateProgress, UpdateDuration, UpdateDownloadProgress, _videoFile, _track, _selectedChannels, "",
                _cancellationToken, baseLanguage, _model, _translate, _prompt, _refineTiming, _useGpu, _markInTime, _markOutTime,
                null, true, true, _diarize, ResetForFinalPass, _speakerProfiles, OnSpeakerIdentities);
            await _recognizer.GetFinalResult(_cancellationToken);

            // we have to reprocess cached data, and pretend it was a recognizer result
            if (_cachedResult != null)
            {
                // The cached result is turned back into JSON so it takes the same path as a live
                // recognizer result. The field is cleared first, so this replay happens once.
                string lastResult = JsonConvert.SerializeObject(_cachedResult);
                _cachedResult = null;
                ProcessRecognizerResult(lastResult, isPartial: true);
            }

            // Finalizing comes after the replay, so speakers from the replayed result are declared
            // too.
            FinalizeResults();

            // This push is flagged as the last result and carries whatever paragraphs remain since
            // the last periodic push.
            await _longRunningOperationsNotificator.NotifyProgramAppended(_programDto.Id, _ttml.ToString(), firstResult: _firstResult, lastResult: true, replacePrevious: _replacePrevious);
        }
        catch (OperationCanceledException)
        {
            // a cancelled diarized transcription still commits what was transcribed so far; a failure of that
            // commit is only logged, since the cancellation is rethrown anyway.
            if (_diarize)
            {
                try
                {
                    FinalizeResults();
                    await _longRunningOperationsNotificator.NotifyProgramAppended(_programDto.Id, _ttml.ToString(), firstResult: _firstResult, lastResult: true, replacePrevious: _replacePrevious);
                }
                catch (Exception e)
                {
                    _logger.LogWarning(e, "failed to commit partial diarized transcript after cancellation");
                }
            }

            // The cancellation is always rethrown, whether or not the partial commit succeeded.
            throw;
        }
        catch (Exception ex)
        {
            // Other failures commit nothing; the stack trace goes to stderr and the exception is
            // rethrown.
            Console.Error.WriteLine(ex.StackTrace);
            throw; // Re-throw the exception for the caller to handle if needed
        }
    }

    public void Dispose()
    {
        _capture?.Dispose();
        // Nulling the capture keeps a second Dispose from disposing it again.
        _capture = null;
        if (_isTempFile)
        {
            try
            {
                // Only a temporary media file is deleted; a failed delete is reported on stderr
                // and not thrown.
                File.Delete(_videoFile);
            }
            catch (Exception)
            {
                Console.Error.WriteLine("unable to delete temp file '" + _videoFile);
            }
        }
    }
}
