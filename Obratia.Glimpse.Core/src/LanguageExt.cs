using System;

namespace Obratia.Glimpse.Core;

public static class LanguageExt
{
    /// <summary>
    /// Each letter is 5 bits offset by 0x60, so 1 is 'a'; bit 15 is ignored. For example, 5575 is
    /// (5&lt;&lt;10)|(14&lt;&lt;5)|7, which gives "eng".
    /// </summary>
    public static string UnpackIsoLanguageCode(this ushort code)
    {
        // Create chars for each of the three letters
        Span<char> chars = stackalloc char[3];
        // First character uses bits 14-10
        chars[0] = (char)(((code >> 10) & 0x1F) + 0x60);
        // Second character uses bits 9-5
        chars[1] = (char)(((code >> 5) & 0x1F) + 0x60);
        // Third character uses bits 4-0
        chars[2] = (char)((code & 0x1F) + 0x60);
        
        return new string(chars);
    }
}
