
/*
 * None is ActionType's zero value; All casts int.MaxValue, setting every non-sign bit.
 */
namespace Obratia.Stanza.Authentication
{
    public static class ActionTypeExt
    {
        public static ActionType None => default;
        public static ActionType All => (ActionType)int.MaxValue;
    }
}
