using Microsoft.AspNetCore.SignalR;
using Obratia.Stanza.CaptionSegmentation;

namespace Obratia.Stanza.SignalR;

/// <summary>
/// Tells the editor how the caption segmenter serves a language.
/// </summary>
public class LanguageHub : Hub
{
    public object GetLanguageSupport(string language) => new
    {
        language,
        normalized = LanguageSupport.BaseCode(language),
        supported = LanguageSupport.IsSupported(language),
        rules = LanguageSupport.Describe(language),
        build = LanguageSupport.ClassOf(language).ToString()
    };
}
