using System;

namespace Obratia.Stanza.ManagerModel;

/// <summary>
/// A key that gives one user access to one media file until it expires; using it again moves the
/// expiry on.
/// </summary>
public class Token
{
    public Token(string key, string user, DateTime expiration)
    {
        Key = key;
        User = user;
        Expiration = expiration;
    }

    public string Key { get; }

    public string User { get; }

    public DateTime Expiration { get; private set; }

    public void Refresh(DateTime expiration)
    {
        Expiration = expiration;
    }
}
