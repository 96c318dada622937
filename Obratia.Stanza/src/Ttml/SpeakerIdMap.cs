using System.Globalization;

namespace Obratia.Stanza.Ttml {
    /// <summary>
    /// Assigns ttml2 speaker ids to recognition's stable per-file labels.
    ///
    /// <para>
    /// A label that matched an enrolled profile takes that profile's
    /// agent id, so the same person is the same speaker in every document.
    /// Labels without a profile keep the <c>speakerN</c> spelling the file
    /// has always used; an id already handed out is skipped when
    /// minting those rather than merging two speakers.
    /// </para>
    /// </summary>
    public sealed class SpeakerIdMap {
        public SpeakerIdMap(
            IEnumerable<string>? claimedIds,
            IReadOnlyDictionary<string, string>? profileAgents = null,
            IReadOnlyDictionary<string, SpeakerIdentityDto>? identities = null ) {
            // Never mint an agent id the file already uses - taken per document,
            // remapping never forces that.
            _taken = new HashSet<string>( claimedIds?.Where( id => !string.IsNullOrEmpty( id ) ) ?? Enumerable.Empty<string>(),
                                          StringComparer.Ordinal );
            _profileAgents = profileAgents ?? new Dictionary<string, string>();
            _identities = identities ?? new Dictionary<string, SpeakerIdentityDto>();
        }

        private const string Prefix = "speaker";

        private readonly HashSet<string> _taken;
        private readonly IReadOnlyDictionary<string, SpeakerIdentityDto> _identities;
        private readonly IReadOnlyDictionary<string, string> _profileAgents;

        /// <summary>Recognition's recorded read of the speaker a given agent id stands for (null for `speakerN` spellings).</summary>
        public SpeakerIdentityDto? IdentityOf( string? id )
            => !string.IsNullOrEmpty( id ) && _identityById.TryGetValue( id, out var identity ) ? identity : null;
        private readonly Dictionary<string, string> _ids = new( StringComparer.Ordinal );
        /// <summary>
        /// Profile ids are matched case-insensitively, while labels and agent ids are matched
        /// ordinally.
        /// </summary>
        private readonly Dictionary<string, string> _profileIds = new( StringComparer.OrdinalIgnoreCase );

        // The best identity reading of each speaker, keyed by agent id - teaching a
        // recorded key to a later meeting hands that meeting the voice it was
        // confirmed against.
        private readonly Dictionary<string, SpeakerIdentityDto> _identityById = new( StringComparer.Ordinal );

        /// <summary>Recognition label (or agent id) to the ttml2 speaker id it is written as.</summary>
        public IReadOnlyDictionary<string, string> Mapping => _ids;

        /// <summary>The entries that were renamed - label and colour remapping need only these.</summary>
        public IEnumerable<KeyValuePair<string, string>> Remapped
            => _ids.Where( entry => entry.Key != entry.Value );

        /// <summary>The ttml2 speaker id for a recognition label. Stable for the map's lifetime.</summary>
        public string? IdFor( string? label ) {
            if( string.IsNullOrEmpty( label ) ) {
                return null;
            }
            // A label already mapped always returns the same id, which keeps the mapping stable
            // across repeated calls.
            if( _ids.TryGetValue( label, out var known ) ) {
                return known;
            }

            if( _identities.TryGetValue( label, out var identity ) && !string.IsNullOrEmpty( identity?.ProfileId ) ) {
                // Every offline label of one enrolled speaker is the same speaker: the
                // first label speaks for the voice, the rest gather under it (their
                // transcripts must name that speaker, not collide with its sibling).
                if( !_profileIds.TryGetValue( identity.ProfileId!, out var shared ) ) {
                    // A profile with a known agent reuses that agent id; otherwise a fresh
                    // speakerN is minted and reserved for the whole profile.
                    shared = _profileAgents.TryGetValue( identity.ProfileId!, out var agentId ) ? agentId : NextFreeId();
                    _profileIds[ identity.ProfileId! ] = shared;
                    // The shared id is reserved so later unprofiled labels never mint the same
                    // speakerN.
                    _taken.Add( shared );
                }
                _ids[ label ] = shared;

                // Remember one per speaker - the most confident - not one per label:
                // a meeting whose speaker had two offline labels recorded both, and
                // only the stronger voice should be kept.
                if( !_identityById.TryGetValue( shared, out var kept ) || identity.Score > kept.Score ) {
                    _identityById[ shared ] = identity;
                }
                return shared;
            }

            var id = NextFreeId();
            _ids[ label ] = id;
            // Each minted id is reserved immediately so the next label gets the following free
            // number.
            _taken.Add( id );
            return id;
        }

        private string NextFreeId() {
            // Numbering starts at speaker1 and skips taken ids, so with speaker1 and speaker2
            // claimed the next is speaker3.
            for( var n = 1; ; n++ ) {
                // Invariant culture keeps the digits fixed regardless of the server's locale.
                var id = Prefix + n.ToString( CultureInfo.InvariantCulture );
                if( !_taken.Contains( id ) ) {
                    return id;
                }
            }
        }
    }
}
