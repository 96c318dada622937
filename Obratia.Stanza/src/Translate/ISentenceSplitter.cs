/*
 * Asynchronously splits a list of timed subtitles, taking a cancellation token and returning a
 * List.
 */
namespace Obratia.Stanza.Translate;

public interface ISentenceSplitter
{
    Task<List<TimedSubtitle>> Split(IList<TimedSubtitle> subtitles, CancellationToken token);
}
