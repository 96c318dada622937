/*
 * Lists six outcome kinds: success, failure, forbidden, not found, invalid command and locked.
 */
namespace Obratia.Stanza;

public enum ResultType
{
    Success,

    Failure,

    Forbidden,

    NotFound,

    InvalidCommand,

    Locked
}
