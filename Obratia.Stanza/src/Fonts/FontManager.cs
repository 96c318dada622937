using Microsoft.Extensions.Options;

namespace Obratia.Stanza.Fonts;

/// <summary>A font file and the name it is offered under (its file name without extension).</summary>
public record FontDefinition(string Name, string Path);

/// <summary>
/// Finds the font files (.ttf, .otf) in the folders of the "Fonts" setting and in the system's font
/// folders, searching subfolders too.
/// </summary>
public class FontManager : IFontManager
{
    private readonly IReadOnlyList<string> _folders;

    public FontManager(IOptions<List<string>> fontFolders)
    {
        var system = OperatingSystem.IsWindows()
            ? new[] { Environment.GetFolderPath(Environment.SpecialFolder.Fonts) }
            : new[] { "/usr/share/fonts", "/usr/local/share/fonts", System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".fonts") };
        _folders = (fontFolders.Value ?? new List<string>()).Concat(system)
            .Where(folder => !string.IsNullOrWhiteSpace(folder))
            .Distinct()
            .ToList();
    }

    public IEnumerable<string> GetFontPaths()
    {
        return _folders.Where(Directory.Exists)
            .SelectMany(folder => Directory.EnumerateFiles(folder, "*", SearchOption.AllDirectories))
            .Where(file => IFontManager.FontExtensions.Contains(System.IO.Path.GetExtension(file).ToLowerInvariant()));
    }

    public IEnumerable<FontDefinition> GetFontDefinitions()
    {
        return GetFontPaths().Select(path => new FontDefinition(System.IO.Path.GetFileNameWithoutExtension(path), path));
    }
}
