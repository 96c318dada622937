/*
 * Lists font definitions and font paths; the shared static array names the .ttf and .otf
 * extensions.
 */
using System.Collections.Generic;

namespace Obratia.Stanza.Fonts;

public interface IFontManager
{
    public static string[] FontExtensions = [".ttf", ".otf"];

    IEnumerable<FontDefinition> GetFontDefinitions();

    IEnumerable<string> GetFontPaths();
}
