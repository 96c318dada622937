#nullable enable

using System.Xml.Linq;
using Obratia.Stanza.Persistence;

namespace Obratia.Stanza.Ttml {
    /// <summary>
    /// Applies transcript speaker edits to a TTML document.
    ///
    /// A paragraph is authored by preceding its words with a change-marker span carrying <c>ttm:agent</c> (see <see cref="SpeakerAgents"/>).
    /// Paragraph splits and merges are already free - the editor only ever produces whole
    /// paragraphs. Consequently this component touches speakers, styling and markers,
    /// and never creates, deletes or re-times a paragraph.
    /// </summary>
    public sealed class SpeakerEditor {
        private readonly TtmlWrapper _ttml;
        // Paragraph wrappers rebuild their element on every save, so the identity of every
        // paragraph downstream of an edit changes too. Remember which ones we re-wrote - a
        // caller keeps core identity maps and remaps them once, at the end.
        private readonly List<ParagraphId> _changed = new();
        private readonly HashSet<ParagraphId> _changedSet = new();

        /// <summary>ID prefix for speakers the user adds in the editor.</summary>
        private const string UserSpeakerPrefix = "spk";

        /// <param name="applySpeakerColorsToText">
        ///   When true, the text a speaker says is drawn in that agent's <c>tts:color</c>, so
        ///   the transcript reads by speaker at a glance. The colour is derived - one agent per
        ///   speaker, chosen from the swatch palette when the speaker is added - rather than
        ///   stored as a second value that could drift from it.
        /// </param>
        public SpeakerEditor( TtmlWrapper ttml, bool applySpeakerColorsToText = true ) {
            _ttml = ttml;
            _colorText = applySpeakerColorsToText;
        }
        /// <summary>The colour applied to marker text, or null when colouring is off.</summary>
        private Func<string, string?>? MarkerColor => _colorText ? _ttml.AgentColor : null;
        private readonly bool _colorText;


        /// <summary>Paragraphs whose body was re-written by the last edit, in document order.</summary>
        public IReadOnlyList<ParagraphId> ChangedParagraphs => _changed;

        /// <summary>The document's speakers.</summary>
        public IEnumerable<XElement> Speakers => _ttml.Agents;

        /// <summary>
        /// Register a new speaker and return its id (null if the name is blank). A speaker
        /// added without a colour gets the next unused palette colour.
        /// </summary>
        public string? AddSpeaker( string name, string? color ) {
            if( string.IsNullOrWhiteSpace( name ) ) {
                return null;
            }
            var id = NextUserSpeakerId();
            // Every speaker gets a colour: one the caller chose, otherwise the next swatch
            // nothing else in the file uses, so a new speaker is distinguishable immediately.
            _ttml.AddOrUpdateAgent( id, name.Trim(), "person", color ?? NextUnusedColor() );
            return id;
        }

        /// <summary>Rename a speaker and/or change its colour. Renaming rewrites marker text and the speaker's display name.</summary>
        public bool UpdateSpeaker( string id, string name, string? color ) {
            if( _ttml.Agent( id ) is null || string.IsNullOrWhiteSpace( name ) ) {
                return false;
            }
            var oldName = _ttml.AgentName( id );
            var oldColor = _ttml.AgentColor( id );

            // Update the agent element. Its name is the speaker's only name.
            var updated = _ttml.RenameAgent( id, name.Trim() );
            updated |= _ttml.SetAgentColorValue( id, color );

            // Only a rename or a recolour has anything to push onto the text. Other
            // speakers and the paragraphs that do not mention this one stay untouched.
            var newName = _ttml.AgentName( id );
            var renamed = oldName != newName;
            // Null and empty colours compare equal, so clearing an already unset colour is not a
            // recolour.
            var recoloured = (oldColor ?? string.Empty) != (color ?? string.Empty);
            // A recolour with text colouring off changes the agent element only, never the spans.
            var repaint = recoloured && _colorText;
            if( !renamed && !repaint ) {
                return updated;
            }

            // Only paragraphs that reference this speaker are scoped, and MarkerPass.None is used,
            // so markers elsewhere are left as they are.
            updated |= Rewrite( pw => References( pw.XElement, id ), p => {
                // Re-skin only this speaker's own spans, identified from the source: a
                // foreach that assigned through an ElementAt index would write into the set
                // it is enumerating.
                foreach( var span in AttributedSpans( p, id ) ) {
                    if( repaint ) {
                        SpeakerAgents.ApplyColor( span, oldColor, color );
                    }
                    if( renamed && SpeakerAgents.IsSpeakerChangeMarker( span ) ) {
                        SubstituteName( span, oldName, newName );
                    }
                }
            } );
            return updated;
        }

        /// <summary>
        /// Merge speaker <paramref name="sourceId"/> into <paramref name="targetId"/>: every
        /// paragraph using the source speaker is now spoken by the target, and the source
        /// speaker is removed. Times are untouched - no paragraph is created or destroyed.
        /// </summary>
        public bool MergeSpeakers( string sourceId, string targetId ) {
            if( string.IsNullOrEmpty( sourceId ) || string.IsNullOrEmpty( targetId ) || sourceId == targetId ) {
                return false;
            }
            if( _ttml.Agent( sourceId ) is null || _ttml.Agent( targetId ) is null ) {
                return false;
            }

            // Names and colours are read before any span is rewritten or the source agent removed,
            // since both lookups need the source agent still present.
            var sourceName = _ttml.AgentName( sourceId );
            var targetName = _ttml.AgentName( targetId );  // after a rename+merge, the target's final name
            var sourceColor = _ttml.AgentColor( sourceId );
            var targetColor = _ttml.AgentColor( targetId );

            // The source's spans take the target's name, agent and colour; the markers are
            // then maintained against the paragraphs' new speakers.
            var updated = Rewrite( pw => References( pw.XElement, sourceId ), p => {
                foreach( var span in AttributedSpans( p, sourceId ) ) {
                    if( SpeakerAgents.IsSpeakerChangeMarker( span ) ) {
                        SubstituteName( span, sourceName, targetName );
                    }
                    SpeakerAgents.SetAgent( span, targetId );
                    if( _colorText ) {  // the merged speaker takes the target's colour
                        SpeakerAgents.ApplyColor( span, sourceColor, targetColor );
                    }
                }
            }, MarkerPass.Maintain, StoredMarker() );

            // Carry the voice association over if the target has none: the source's
            // voiceprints are the acoustic evidence of who this speaker is.
            var profile = _ttml.AgentProfileId( sourceId );
            // An existing profile on the target is never overwritten; the source's profile is only
            // copied onto a target that has none.
            if( !string.IsNullOrEmpty( profile ) && string.IsNullOrEmpty( _ttml.AgentProfileId( targetId ) ) ) {
                updated |= _ttml.SetAgentProfile( targetId, profile );
            }

            // The source agent is removed last, after every span has moved to the target, so no
            // span is left pointing at a missing agent.
            updated |= _ttml.RemoveAgent( sourceId );
            return updated;
        }

        /// <summary>
        /// Apply a batch of edits as one operation: renames and recolours first, then merges
        /// chained so that a speaker merged into two targets ends up in one rather than one of
        /// its merges being silently dropped. Merged into a speaker, which is merged into the
        /// first speaker, which is merged into the second means that speaker is merged into the
        /// second - composing `spk2->spk3` after `spk1->spk2` used to lose it.
        /// </summary>
        public bool ApplyEdits( IReadOnlyCollection<SpeakerEdit> edits ) {
            if( edits is null || edits.Count == 0 ) {
                return false;
            }

            var mergeTarget = ResolveMerges( edits );
            var updated = false;

            foreach( var edit in edits ) {
                // A speaker that is merged away is not renamed or recoloured first, since it is
                // removed by its merge anyway.
                if( edit?.SpeakerId is not null && !mergeTarget.ContainsKey( edit.SpeakerId ) ) {
                    updated |= UpdateSpeaker( edit.SpeakerId, edit.Name, edit.Color );
                }
            }
            // Merges run after all updates, so each target already carries its final name when the
            // source's marker text is rewritten.
            foreach( var merge in mergeTarget ) {
                updated |= MergeSpeakers( merge.Key, merge.Value );
            }
            return updated;
        }

        /// <summary>
        /// The final target of every merge: each speaker maps to the speaker it would
        /// ultimately be merged into. Chains are followed, and cyclic ones dropped entirely -
        /// A into B and B back into A is a request to do nothing, and merging one into the
        /// other on arrival order would be a mapping nobody asked for.
        /// </summary>
        private static Dictionary<string, string> ResolveMerges( IEnumerable<SpeakerEdit> edits ) {
            var requested = new Dictionary<string, string>();
            foreach( var edit in edits ) {
                if( !string.IsNullOrEmpty( edit?.SpeakerId )
                        && !string.IsNullOrEmpty( edit.MergeIntoId )
                        && edit.SpeakerId != edit.MergeIntoId ) {
                    // When the same speaker appears in several edits the last merge request wins.
                    requested[ edit.SpeakerId ] = edit.MergeIntoId;
                }
            }

            var resolved = new Dictionary<string, string>();
            foreach( var start in requested.Keys ) {
                var seen = new HashSet<string> { start };
                var target = requested[ start ];
                var cyclic = false;
                // The chain is followed until it reaches a speaker with no merge of its own; for
                // spk1->spk2 and spk2->spk3, spk1 resolves to spk3.
                while( requested.TryGetValue( target, out var next ) ) {
                    // Revisiting a speaker means a cycle, such as A->B and B->A, and every speaker
                    // on it is dropped instead of merged.
                    if( !seen.Add( target ) ) {
                        cyclic = true;
                        break;
                    }
                    target = next;
                }
                // A chain that leads back to its start is also a no-op and is not recorded.
                if( !cyclic && target != start ) {
                    resolved[ start ] = target;
                }
            }
            return resolved;
        }

        /// <summary>
        /// Assign a speaker to the given paragraphs. A null/empty <paramref name="speakerId"/>
        /// clears the speaker. The only analysis call site passes none, so every paragraph is
        /// in scope and the span work below stays linear in the file, not quadratic.
        /// </summary>
        public bool SetParagraphSpeaker( IReadOnlyCollection<ParagraphId> paragraphIds, string? speakerId ) {
            // An empty speaker id is allowed and clears the assignment; a non-empty id must name
            // an existing agent.
            if( !string.IsNullOrEmpty( speakerId ) && _ttml.Agent( speakerId ) is null ) {
                return false;
            }
            var scope = Scope( paragraphIds );
            var newColor = _ttml.AgentColor( speakerId );  // null when clearing the assignment
            var newName = string.IsNullOrEmpty( speakerId ) ? null : _ttml.AgentName( speakerId );
            return Rewrite( pw => scope.Contains( pw.Id ), p => {
                // Wrap inline bare text first so it gets a speaker span on the last pass.
                SpeakerAgents.WrapBareText( p );
                // Snapshot before mutating: the paragraph's body is a child.
                var spans = p.Descendants( TtmlNamespaces.Ttml + "span" ).ToList();
                foreach( var span in spans ) {
                    // Every directed span's colour is its speaker's; there is no separate
                    // footnote class. A paragraph assigned a speaker takes that speaker's
                    // span and colour; unassigned text reverts to the default.
                    var oldAgent = SpeakerAgents.AgentOf( span );
                    if( SpeakerAgents.IsSpeakerChangeMarker( span ) ) {
                        // Marker text swaps the old speaker's name for the new one; when clearing,
                        // newName is null and the name becomes empty.
                        SubstituteName( span, _ttml.AgentName( oldAgent ), newName );
                    }
                    SpeakerAgents.SetAgent( span, speakerId );
                    if( _colorText ) {
                        SpeakerAgents.ApplyColor( span, _ttml.AgentColor( oldAgent ), newColor );
                    }
                }
            }, MarkerPass.Maintain, StoredMarker() );
        }

        /// <summary>
        /// Set whether every speaker-attributed piece of text is coloured by its speaker.
        /// Scoped like every other edit: given ids only those paragraphs are touched, which
        /// is what applies the setting to a fresh analysis and releases the text otherwise.
        /// Returns whether anything changed, so the file is not rewritten needlessly.
        /// </summary>
        public bool SetSpeakerColors( IReadOnlyCollection<ParagraphId> paragraphIds, bool apply ) {
            var scope = Scope( paragraphIds );
            var updated = false;
            foreach( var pw in _ttml.ParagraphWrappers ) {
                if( !scope.Contains( pw.Id ) ) {
                    continue;
                }
                var p = pw.XElement;
                // The serialized form before the edit is kept so a paragraph is saved only when
                // the colour change altered its text.
                var before = p.ToXString();
                foreach( var span in p.Descendants( TtmlNamespaces.Ttml + "span" ).ToList() ) {
                    var agent = SpeakerAgents.AgentOf( span );
                    // Spans with no agent are skipped, so unattributed text keeps whatever colour
                    // it has.
                    if( !string.IsNullOrEmpty( agent ) ) {
                        SpeakerAgents.SetColor( span, apply ? _ttml.AgentColor( agent ) : null );
                    }
                }
                if( p.ToXString() != before ) {
                    Save( pw.Id, p );
                    updated = true;
                }
            }
            return updated;
        }

        /// <summary>
        /// Set the format every "speaker starts" marker is written in, and optionally rewrite
        /// the markers already there so the document stays internally consistent.
        ///
        /// <para>
        /// Passing <see langword="null"/>/empty clears the file-level override and restores
        /// the default format. The existing markers are rewritten
        /// using <b>their own</b> prefix and suffix wrapped around the new text, so switching
        /// between a plain-text and an SGML format keeps every marker reading as one of its kind
        /// instead of ending up a mixture of the two - which would make the document's exports
        /// disagree about who is speaking.
        /// </para>
        /// </summary>
        /// <returns>
        /// Whether the file changed. <see langword="false"/> when the format already applies
        /// everywhere - re-saving anyway would discard the speaker work done since the last
        /// save for nothing.
        /// </returns>
        public bool SetMarkerFormat( string markerTemplate, bool updateExisting ) {
            // The stored format is updated even when existing markers are not rewritten, so later
            // markers use it.
            var updated = _ttml.SetSpeakerChangeMarkerFormat( markerTemplate?.Trim() );
            if( !updateExisting ) {
                return updated;
            }
            var format = SpeakerChangeMarker.From( markerTemplate );
            foreach( var pw in _ttml.ParagraphWrappers ) {
                if( SpeakerAgents.RewriteMarkerText( pw.XElement, format, _ttml.AgentName ) ) {
                    Save( pw.Id, pw.XElement );
                    updated = true;
                }
            }
            return updated;
        }
        private SpeakerChangeMarker? StoredMarker() => SpeakerChangeMarker.From( _ttml.SpeakerChangeMarkerFormat );
        /// <summary>
        /// When the file stores no format, toggling on falls back to the built-in "&gt;&gt; {id}:"
        /// template.
        /// </summary>
        private SpeakerChangeMarker ToggleMarker() => StoredMarker() ?? SpeakerChangeMarker.From( ">> {id}:" );

        /// <summary>
        /// Turn speaker change markers on or off for the given paragraphs.
        /// </summary>
        /// <returns>Whether anything was rewritten: an empty paragraph list touches nothing.</returns>
        public bool ToggleMarkers( IReadOnlyCollection<ParagraphId> paragraphIds, bool enable ) {
            var scope = Scope( paragraphIds );

            if( !enable ) {
                // Turning markers off needs no namespace declarations and no marker pass; it only
                // strips marker spans in scope.
                return Rewrite( pw => scope.Contains( pw.Id ), p => SpeakerAgents.RemoveMarkers( p ) );
            }

            // Declare the namespaces the markers use on the document element.
            _ttml.EnsureTtmNamespace();
            _ttml.EnsureNamespace( "tele", TtmlNamespaces.Obratia );

            return Rewrite( pw => scope.Contains( pw.Id ),
                            mutate: null,
                            markers: MarkerPass.Create,
                            marker: ToggleMarker() );
        }

        /// <summary>
        /// Query and rewrite are two loops, because the marker state of a paragraph depends on
        /// every paragraph before it: one loop re-serialized everything that followed a changed
        /// paragraph. Now every paragraph keeps its serialized text from the first pass and is
        /// re-written on the second only when something actually changed - which is all of them
        /// for the markers maintenance, and the scoped ones for a marker toggle, preserving the
        /// "the rest of the file is left alone" guarantee. A paragraph caches its updated
        /// XML only when its DOM changed, so a merely re-pointed one costs nothing on the second
        /// pass.
        /// </summary>
        /// <remarks>
        /// <paramref name="markers"/> decides what happens to the "speaker starts" marker spans,
        /// and exists because this one loop now does two jobs. The <b>maintenance</b> pass
        /// (<see cref="MarkerPass.Maintain"/>) only updates markers that are already present -
        /// every ordinary edit runs through it, so keeping the markers pointed at the right
        /// speakers is free and cannot make a file look marked up when it was not. The
        /// <b>create</b> pass (<see cref="MarkerPass.Create"/>) adds and removes markers too, and
        /// runs only when <see cref="ToggleMarkers"/> is asked to.
        /// </remarks>
        private bool Rewrite( Func<PElementWrapper, bool> inScope,
                              Action<XElement>? mutate,
                              MarkerPass markers = MarkerPass.None,
                              SpeakerChangeMarker? marker = null ) {
            var wrappers = _ttml.ParagraphWrappers.ToList();
            var count = wrappers.Count;

            var scoped = new bool[count];                         // was the paragraph the caller asked to change?
            var previous = new string?[count];                    // the same-speaker context it was built in
            var snapshot = new string?[count];                    // its XML before we touched it

            string? context = null;
            for( var i = 0; i < count; i++ ) {
                var paragraph = wrappers[ i ].XElement;
                // The scope flag and the pre-mutation speaker context are both captured here,
                // before any mutate runs, so later passes can compare old context against new.
                scoped[ i ] = inScope( wrappers[ i ] );
                previous[ i ] = context;
                if( scoped[ i ] ) {
                    snapshot[ i ] = paragraph.ToXString();
                }
                // The context carried forward is the last speaker of this paragraph, or the
                // incoming context when the paragraph names none, so it runs across paragraphs in
                // document order.
                context = SpeakerAgents.LastSpeaker( SpeakerAgents.LineSpeakers( paragraph ), context );
            }

            // All mutations run before contexts are recomputed, because a paragraph's marker state
            // depends on every paragraph before it, including ones changed later in this loop.
            for( var i = 0; i < count; i++ ) {
                if( scoped[ i ] && mutate is not null ) {
                    mutate( wrappers[ i ].XElement );
                }
            }

            // With the paragraphs final, work out what every one of them is in the context of
            // the ones before it, and which therefore need re-writing.
            var context2 = new string?[count];
            var rewrite = new bool[count];
            context = null;
            for( var i = 0; i < count; i++ ) {
                context2[ i ] = context;
                // A paragraph outside the scope is still rewritten when the speaker it follows
                // changed, for example when the previous paragraph was reassigned from spk1 to
                // spk2.
                rewrite[ i ] = scoped[ i ] || previous[ i ] != context2[ i ];
                context = SpeakerAgents.LastSpeaker( SpeakerAgents.LineSpeakers( wrappers[ i ].XElement ), context );
            }

            var updated = false;
            for( var i = 0; i < count; i++ ) {
                if( !rewrite[ i ] ) {
                    continue;
                }
                var wrapper = wrappers[ i ];
                // Out-of-scope paragraphs had no snapshot taken, so their XML is captured now,
                // before marker reconciliation can alter it.
                snapshot[ i ] ??= wrapper.XElement.ToXString();
                if( markers != MarkerPass.None ) {
                    // A speaker's line colours its marker along with its text, so a marker left
                    // in another colour reads as a sentence that is half a different person.
                    // Outside a toggle every re-written paragraph is branded; a toggle brands
                    // only the paragraphs it was asked to change.
                    var brand = markers != MarkerPass.Create || scoped[ i ];
                    SpeakerAgents.ReconcileMarkers( wrapper.XElement, context2[ i ], marker, brand,
                                                    _ttml.AgentName, MarkerColor );
                }
                // Saving only on a real text difference keeps untouched paragraphs byte-identical
                // and out of ChangedParagraphs.
                if( wrapper.XElement.ToXString() != snapshot[ i ] ) {
                    Save( wrapper.Id, wrapper.XElement );
                    updated = true;
                }
            }
            return updated;
        }

        /// <summary>Save a rewritten paragraph and remember its new identity.</summary>
        private void Save( ParagraphId id, XElement p ) {
            _ttml.SaveParagraph( id, p );
            // The set keeps each id once while the list keeps first-change document order for
            // ChangedParagraphs.
            if( _changedSet.Add( id ) ) {
                _changed.Add( id );
            }
        }

        /// <summary>
        /// How a pass over the paragraphs treats the "speaker starts" markers. See
        /// <see cref="Rewrite"/>.
        /// </summary>
        private enum MarkerPass {
            /// <summary>Markers are none of this pass's business (renames, recolours, marker removal).</summary>
            None,
            /// <summary>Keep markers that exist pointed at the right speakers; add and remove nothing.</summary>
            Maintain,
            /// <summary>A marker toggle: create missing markers and remove ones that are no longer needed.</summary>
            Create
        }

        /// <summary>
        /// Re-flow every paragraph this instance re-wrote. Markers force a
        /// paragraph onto its own lines (<see cref="SpeakerAgents.StartsNewLine"/>), so an edit
        /// that introduces one into a long paragraph - an assignment, a merge, toggling markers -
        /// must re-wrap or the writer's fitting rule splits that speaker's words across two.
        /// Paragraphs that already have such a break keep it.
        /// </summary>
        public bool RewrapChanged( int maxLineLength, int maxLineCount ) {
            // A non-positive line length disables rewrapping; a non-positive line count below
            // means no count limit.
            if( maxLineLength <= 0 || _changed.Count == 0 ) {
                return false;
            }
            if( maxLineCount <= 0 ) {
                maxLineCount = int.MaxValue;
            }

            var wrapped = false;
            // The changed list is copied because UpdateParagraph may lead to more saves while it
            // is being enumerated.
            foreach( var id in _changed.ToList() ) {
                var wrapper = _ttml.GetParagraphWrapper( id );
                if( wrapper is null ) {
                    continue;
                }
                var p = wrapper.XElement;
                if( TtmlHelper.ExtractTextLines( p ).All( line => line.Length <= maxLineLength ) ) {
                    continue;  // already fits - leave the author's own breaks (and markers) untouched
                }
                var source = p.ToXString();
                var rewrapped = TTMLFormatting.WordWrap( p, maxLineLength, _ttml.Language );
                // The wrap may return the same element or equal XML, in which case nothing is
                // written.
                if( ReferenceEquals( rewrapped, p ) || rewrapped.ToXString() == source ) {
                    continue;  // didn't improve it - don't loop or rewrite for nothing
                }
                // Don't let the fix make things worse: a new line must still fit the count
                // budget.
                if( TtmlHelper.ExtractTextLines( rewrapped ).Length > maxLineCount ) {
                    continue;
                }
                // Every speaker's marker must be where it was. A break the wrap replaces is
                // gone - and the marker on it with it. A count against the serialized text
                // cannot tell which break disappeared, and silently deleting a paragraph's
                // speaker is exactly what this guard exists to prevent.
                if( SpeakerAgents.SpeakerChangeMarkers( rewrapped ).Count()
                        != SpeakerAgents.SpeakerChangeMarkers( p ).Count() ) {
                    continue;
                }
                _ttml.UpdateParagraph( id, rewrapped.ToXString() );
                wrapped = true;
            }
            return wrapped;
        }

        /// <summary>A null scope means "every paragraph", matching the endpoint's contract.</summary>
        private HashSet<ParagraphId> Scope( IReadOnlyCollection<ParagraphId>? paragraphIds ) {
            // A null list widens the scope to every paragraph in the document; an empty list
            // selects none.
            return paragraphIds is not null
                ? new HashSet<ParagraphId>( paragraphIds )
                : new HashSet<ParagraphId>( _ttml.ParagraphWrappers.Select( pw => pw.Id ) );
        }

        private static bool References( XElement p, string id ) => SpeakerAgents.ReferencedAgents( p ).Contains( id );

        /// <summary>Materialized before mutating: span text is lazy LINQ over the same tree.</summary>
        private static IEnumerable<XElement> AttributedSpans( XElement p, string id ) =>
            p.Descendants( TtmlNamespaces.Ttml + "span" ).Where( span => SpeakerAgents.AgentOf( span ) == id ).ToList();

        /// <summary>Swap a speaker's display name inside a marker span's text. Returns true if the text changed.</summary>
        private static bool SubstituteName( XElement span, string oldName, string newName ) {
            if( string.IsNullOrEmpty( oldName ) || oldName == newName ) {
                return false;
            }
            var text = span.Value;
            // Ordinal matching replaces every occurrence of the old name in the marker text, for
            // example both in "Ann: Ann".
            if( string.IsNullOrEmpty( text ) || !text.Contains( oldName, StringComparison.Ordinal ) ) {
                return false;
            }
            span.ReplaceNodes( new XText( text.Replace( oldName, newName ?? string.Empty, StringComparison.Ordinal ) ) );
            return true;
        }

        /// <summary>
        /// The swatch a new speaker should arrive with: the next palette colour (wrapping past
        /// its end) that no speaker currently uses. A speaker added without a colour is drawn
        /// in the transparent default element colour - it rendered as a blank line - so every
        /// new speaker gets a distinct, readable one by default while staying overridable.
        /// </summary>
        private string NextUnusedColor() {
            var used = new HashSet<string>(
                _ttml.Agents.Select( a => (string?) a.Attribute( TtmlNamespaces.Tts + "color" ) )
                    .Where( c => !string.IsNullOrEmpty( c ) )!,
                StringComparer.Ordinal );
            // When every palette colour is taken, the palette is reused cyclically by the number
            // of used colours, for example 10 used of 8 gives index 2.
            return SpeakerColorMap.Palette.FirstOrDefault( c => !used.Contains( c ) )
                ?? SpeakerColorMap.Palette[ used.Count % SpeakerColorMap.Palette.Length ];
        }

        /// <summary>Next speaker-id slot not already in the document.</summary>
        private string NextUserSpeakerId() {
            var ids = new HashSet<string>(
                _ttml.Agents.Select( a => (string?) a.Attribute( TtmlNamespaces.Xml + "id" ) ?? string.Empty ),
                StringComparer.Ordinal );
            // Ids start at spk1 and the first gap is reused, so with spk1 and spk3 present the
            // next is spk2.
            for( var n = 1; ; n++ ) {
                var id = UserSpeakerPrefix + n;
                if( !ids.Contains( id ) ) {
                    return id;
                }
            }
        }
    }
}
