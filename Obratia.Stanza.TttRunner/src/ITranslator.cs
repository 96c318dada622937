/*
 * Declares an asynchronous, cancellable contract that takes source, target and text strings and
 * yields a string.
 */
#nullable disable
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Obratia.Stanza.TttRunner
{
    public interface ITranslator
    {

        Task<string> Translate(string source, string target, string originalText, CancellationToken token);


    }
}
