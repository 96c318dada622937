using System.Collections.Concurrent;
using System.Text.RegularExpressions;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Obratia.Stanza.Settings.Managers;
using WeCantSpell.Hunspell;

namespace Obratia.Stanza;

/// <summary>
/// Checks caption text against Hunspell dictionaries (a "xx_YY.dic" and "xx_YY.aff" pair per
/// language) found in the folders named by the setting "Spelling:DictionaryPaths" (separated by
/// the path separator), by default the system's hunspell folders and "dictionaries" next to the
/// program. The language's global spellings count as correct.
/// </summary>
public class SpellCheck
{
    private static readonly Regex Words = new(@"\p{L}[\p{L}\p{M}'’\-]*", RegexOptions.Compiled);

    private readonly string[] _dictionaryPaths;
    private readonly ISpellingSettingsManager _spellingSettings;
    private readonly ILogger<SpellCheck> _logger;
    private readonly ConcurrentDictionary<string, Lazy<WordList?>> _wordLists = new(StringComparer.OrdinalIgnoreCase);

    public SpellCheck(IConfiguration configuration, ISpellingSettingsManager spellingSettings, ILogger<SpellCheck> logger)
    {
        _spellingSettings = spellingSettings;
        _logger = logger;
        string? configured = configuration["Spelling:DictionaryPaths"];
        _dictionaryPaths = !string.IsNullOrWhiteSpace(configured)
            ? configured.Split(Path.PathSeparator, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
            : new[] { "/usr/share/hunspell", "/usr/share/myspell", Path.Combine(AppContext.BaseDirectory, "dictionaries") };
    }

    /// <summary>
    /// True when every word of the text is spelled correctly in the language. Without a dictionary
    /// for the language nothing can be found wrong, so the text passes. The user and program name
    /// whose check this is (for the log).
    /// </summary>
    public Task<bool> CheckAll(string language, string user, string programId, string text)
    {
        WordList? dictionary = DictionaryFor(language);
        if (dictionary == null || string.IsNullOrWhiteSpace(text))
        {
            return Task.FromResult(true);
        }

        var allowed = new HashSet<string>(_spellingSettings.GetGlobalSpellings(language) ?? [], StringComparer.OrdinalIgnoreCase);
        foreach (Match match in Words.Matches(text))
        {
            string word = match.Value.Trim('\'', '’', '-');
            if (word.Length == 0 || allowed.Contains(word) || dictionary.Check(word))
            {
                continue;
            }

            _logger.LogDebug("Spelling of '{Word}' ({Language}) in program {ProgramId} checked for {User} is unknown", word, language, programId, user);
            return Task.FromResult(false);
        }

        return Task.FromResult(true);
    }

    private WordList? DictionaryFor(string language)
    {
        if (string.IsNullOrWhiteSpace(language))
        {
            return null;
        }

        return _wordLists.GetOrAdd(language, l => new Lazy<WordList?>(() => Load(l))).Value;
    }

    private WordList? Load(string language)
    {
        // "en-GB" looks for en_GB first, then any en_* dictionary.
        string name = language.Replace('-', '_');
        string baseCode = name.Split('_')[0];
        foreach (string folder in _dictionaryPaths.Where(Directory.Exists))
        {
            string? dic = new[] { Path.Combine(folder, name + ".dic") }.FirstOrDefault(File.Exists)
                          ?? Directory.EnumerateFiles(folder, baseCode + "_*.dic").Order().FirstOrDefault()
                          ?? new[] { Path.Combine(folder, baseCode + ".dic") }.FirstOrDefault(File.Exists);
            if (dic == null || !File.Exists(Path.ChangeExtension(dic, ".aff")))
            {
                continue;
            }

            _logger.LogInformation("Spelling of {Language} checked with {Dictionary}", language, dic);
            return WordList.CreateFromFiles(dic, Path.ChangeExtension(dic, ".aff"));
        }

        _logger.LogWarning("No Hunspell dictionary for {Language} in {Folders}", language, string.Join(", ", _dictionaryPaths));
        return null;
    }
}
