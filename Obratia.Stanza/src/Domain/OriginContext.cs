using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using Obratia.Stanza.Persistence;

namespace Obratia.Stanza.Domain;

/// <summary>
/// The origin of the current request: the signed-in user, or no one when the request has no user or
/// the user has no row.
/// </summary>
public class OriginContext(IHttpContextAccessor httpContextAccessor, StanzaDbContext dbContext) : IOriginContext
{
    private Origin? _currentOrigin;

    public Origin CurrentOrigin => _currentOrigin ??= Resolve();

    private Origin Resolve()
    {
        var name = httpContextAccessor.HttpContext?.User.Identity?.Name;
        if (string.IsNullOrEmpty(name))
        {
            return Origin.Empty;
        }

        var user = dbContext.Users.AsNoTracking().FirstOrDefault(user => user.Name == name);
        return user == null ? Origin.Empty : new UserOrigin { User = UserSnapshot.FromUser(user) };
    }
}
