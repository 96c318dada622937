/*
 * Defines validation error levels, ordered from Info at 0 to Error at 2, the error kinds, and the
 * delegate shape that each paragraph check must match.
 */
using System.Xml.Linq;
using Obratia.Stanza.Persistence;

namespace Obratia.Stanza.Validation
{
    public enum ValidationErrorLevel
    {
        Info = 0,
        Warning = 1,
        Error = 2,
    }

    public enum ValidationErrorType
    {
        Caption,
        Profanity,
    }

    delegate ValidationError Validate(
        in ValidationContext context,
        XElement paragraph,
        CaptionsConfiguration configuration);
}
