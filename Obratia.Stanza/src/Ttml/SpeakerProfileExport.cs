using System.Xml.Linq;
using Newtonsoft.Json;

namespace Obratia.Stanza.Ttml {
    /// <summary>
    /// A voice (or several) one speaker is recorded by - the unit enrolment works
    /// in. Embedding outlives every vocabulary choice, so the vector is kept beside
    /// the raw counts the pooling was built from: vectors from different embedders
    /// are not comparable, and the record has to say which it is.
    /// </summary>
    public class SpeakerVoiceprintDto {
        /// <summary>Which embedding path produced the vector.</summary>
        [JsonProperty( "embedder" )]
        public string? Embedder { get; set; }

        [JsonProperty( "dim" )]
        public int Dim { get; set; }

        /// <summary>Version of the embedding model the vector came from.</summary>
        [JsonProperty( "model" )]
        public string? Model { get; set; }

        /// <summary>The (weighted) mean of the speaker's voiced-frame embeddings.</summary>
        [JsonProperty( "vector" )]
        public float[]? Vector { get; set; }

        /// <summary>Seconds of voiced, diarized audio pooled into the vector.</summary>
        [JsonProperty( "speechSeconds" )]
        public double SpeechSeconds { get; set; }

        /// <summary>Captions pooled into the vector.</summary>
        [JsonProperty( "captions" )]
        public int Captions { get; set; }

        /// <summary>Provenance only - never carries the transcript.</summary>
        [JsonProperty( "source" )]
        public string? Source { get; set; }

        /// <summary>Meeting id the voice was taken from. Id only - names are never stored beside it.</summary>
        [JsonProperty( "sourceId" )]
        public string? SourceId { get; set; }

        [JsonProperty( "created" )]
        public DateTime? Created { get; set; }
    }

    /// <summary>
    /// One person's identity as a distribution rather than a point - the persisted
    /// form of the same-source constraint, which assigns a person's segments
    /// jointly instead of each on its own nearest centroid.
    /// </summary>
    public class SpeakerProfileDto {
        [JsonProperty( "id" )]
        public string? Id { get; set; }

        [JsonProperty( "name" )]
        public string? Name { get; set; }

        [JsonProperty( "color" )]
        public string? Color { get; set; }

        /// <summary>Voices pooled into this person; several because one voice is one room.</summary>
        [JsonProperty( "voiceprints" )]
        public List<SpeakerVoiceprintDto> Voiceprints { get; set; } = new();
    }

    /// <summary>
    /// The transferable file a studio's speakers are saved as, so the same voices are
    /// recognised in every meeting instead of being re-enrolled per file.
    /// </summary>
    public class SpeakerProfileFileDto {
        /// <summary>The marker a file imports by, so an unrelated or truncated export is refused.</summary>
        public const string FormatName = "speaker-profiles";

        [JsonProperty( "format" )]
        public string Format { get; set; } = FormatName;

        [JsonProperty( "version" )]
        public int Version { get; set; } = 1;

        [JsonProperty( "created" )]
        public DateTime? Created { get; set; }

        [JsonProperty( "updated" )]
        public DateTime? Updated { get; set; }

        [JsonProperty( "speakers" )]
        public List<SpeakerProfileDto> Speakers { get; set; } = new();
    }

    /// <summary>
    /// What recognition believes one assigned speaker is, and how sure it is.
    /// The editor uses it to show a confident team member's name and colour under
    /// their role instead of a meaningless "SPEAKER_02", and to say how sure it is.
    /// </summary>
    public class SpeakerIdentityDto {
        /// <summary>The offline label the transcript carries (e.g. <c>SPEAKER_02</c>).</summary>
        [JsonProperty( "label" )]
        public string? Label { get; set; }

        [JsonProperty( "profileId" )]
        public string? ProfileId { get; set; }

        /// <summary>Recorded name to show instead of the label - only for confident matches.</summary>
        [JsonProperty( "name" )]
        public string? Name { get; set; }

        [JsonProperty( "color" )]
        public string? Color { get; set; }

        /// <summary>Cosine score of the best recorded voice.</summary>
        [JsonProperty( "score" )]
        public double Score { get; set; }

        /// <summary>Gap to the runner-up speaker.</summary>
        [JsonProperty( "margin" )]
        public double Margin { get; set; }
    }

    /// <summary>
    /// What one speaker becomes in the exported file: an existing agent to reuse,
    /// or a new one to create - with the name the user chose.
    /// </summary>
    public class SpeakerExportChoice {
        /// <summary>The speaker within the document being exported.</summary>
        public string? SpeakerId { get; set; }
        /// <summary>An existing speaker/agent id; empty creates a new one.</summary>
        public string? Target { get; set; }
        /// <summary>Name for a new speaker.</summary>
        public string? Name { get; set; }
    }

    /// <summary>
    /// One turn of a document's speakers' voice, addressed to the offline engine -
    /// the <c>segments</c> entry shape of <c>diarization.json</c>.
    /// </summary>
    public class SpeakerEnrolSegmentDto {
        [JsonProperty( "start" )] public double Start { get; set; }
        [JsonProperty( "end" )] public double End { get; set; }
        /// <summary>The speaker's agent id within the document - enrolment consumes its own export's grouping as-is.</summary>
        [JsonProperty( "speaker" )] public string? Speaker { get; set; }
        /// <summary>What was said - a collector filters proposals to ones that read as the user.</summary>
        [JsonProperty( "text" )] public string? Text { get; set; }
    }

    /// <summary>One speaker as offline enrolment addresses it.</summary>
    public class SpeakerEnrolSpeakerDto {
        /// <summary>The ttml2 agent id within the exported document - how a pending record finds its own voices in a later file where every speaker is spelled <c>speaker1</c>.</summary>
        [JsonProperty( "key" )] public string? Key { get; set; }
        /// <summary>Where the voice goes: an id already in the engine's file, or nothing to mint a new one.</summary>
        [JsonProperty( "target" )] public string? Target { get; set; }
        /// <summary>The agent's identity across the engine's files, when it already has one.</summary>
        [JsonProperty( "id" )] public string? Id { get; set; }
        [JsonProperty( "name" )] public string? Name { get; set; }
        [JsonProperty( "color" )] public string? Color { get; set; }
    }

    public static class SpeakerProfileExport {
        /// <summary>
        /// The document's speaker-attributed turns, for offline enrolment to harvest
        /// the voice behind. Only single-speaker paragraphs of the wanted speakers are kept.
        /// </summary>
        public static List<SpeakerEnrolSegmentDto> Segments( TtmlWrapper ttml, IEnumerable<string> speakerIds, double offsetSeconds = 0 ) {
            var wanted = new HashSet<string>( speakerIds ?? Enumerable.Empty<string>(), StringComparer.Ordinal );
            var segments = new List<SpeakerEnrolSegmentDto>();
            foreach( var wrapper in ttml.ParagraphWrappers ) {
                // Paragraphs missing either time, or with zero or negative length, carry no usable
                // audio span and are skipped.
                if( wrapper.Begin is not float begin || wrapper.End is not float end || end <= begin ) {
                    continue;
                }
                // Empty speaker entries are ignored and duplicates merged, so a paragraph spoken
                // twice by one speaker still counts as single-speaker.
                var speakers = SpeakerAgents.LineSpeakers( wrapper.XElement ).Where( s => !string.IsNullOrEmpty( s ) ).Distinct().ToList();
                // Paragraphs with mixed speakers are dropped, since their audio cannot be
                // attributed to one voice.
                if( speakers.Count != 1 || !wanted.Contains( speakers[ 0 ] ) ) {
                    continue;
                }
                // Shift paragraph times back by the offset, clamped at zero.
                segments.Add( new SpeakerEnrolSegmentDto {
                    Start = Math.Max( 0, begin - offsetSeconds ),
                    End = Math.Max( 0, end - offsetSeconds ),
                    Speaker = speakers[ 0 ],
                    Text = SpokenText( wrapper.XElement ),
                } );
            }
            return segments;
        }

        public static List<SpeakerEnrolSpeakerDto> Speakers( TtmlWrapper ttml, IEnumerable<SpeakerExportChoice> choices ) {
            var speakers = new List<SpeakerEnrolSpeakerDto>();
            foreach( var choice in choices ?? Enumerable.Empty<SpeakerExportChoice>() ) {
                // Choices naming no speaker, or a speaker the document does not have, are skipped.
                if( string.IsNullOrEmpty( choice?.SpeakerId ) || ttml.Agent( choice.SpeakerId ) is null ) {
                    continue;
                }
                speakers.Add( new SpeakerEnrolSpeakerDto {
                    Key = choice.SpeakerId,
                    Target = string.IsNullOrWhiteSpace( choice.Target ) ? null : choice.Target,
                    Id = ttml.AgentProfileId( choice.SpeakerId ),
                    Name = string.IsNullOrWhiteSpace( choice.Name ) ? ttml.AgentName( choice.SpeakerId ) : choice.Name!.Trim(),
                    Color = ttml.AgentColor( choice.SpeakerId ),
                } );
            }
            return speakers;
        }

        /// <summary>The caption text, past the speaker-change markers offline attribution reconstructs.</summary>
        private static string SpokenText( XElement p ) {
            var text = new System.Text.StringBuilder();
            foreach( var node in p.DescendantNodes().OfType<XText>() ) {
                // Text inside a marker span, at any depth, is left out so only spoken words reach
                // enrolment.
                if( !node.Ancestors().Any( SpeakerAgents.IsSpeakerChangeMarker ) ) {
                    text.Append( node.Value );
                }
            }
            return text.ToString().Trim();
        }
    }

    public static class StringExt {
        public static float ToFloat( this string floatString ) {
            // Parsing uses the invariant culture and throws on malformed input.
            return float.Parse( floatString, System.Globalization.CultureInfo.InvariantCulture );
        }

        public static Guid ToGuid( this string guidString ) {
            return Guid.Parse( guidString );
        }
    }
}
