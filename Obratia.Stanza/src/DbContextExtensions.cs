/*
 * Saves a StanzaDbContext with up to five attempts, waiting longer after each failure. A success
 * after one or more retries logs a warning naming the calling member, and the fifth failure is
 * rethrown.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Obratia.Stanza.Persistence;


namespace Obratia.Stanza;

public static class DbContextExtensions
{
    static int MaxRetries = 5;

    public static async Task SaveChangesRetryAsync(this StanzaDbContext dbContext, ILogger? logger = null, [CallerMemberName] string caller = "")
    {
        for (var retry = 0; retry < MaxRetries; ++retry)
        {
            try
            {
                var updates = await dbContext.SaveChangesAsync();

                if (retry > 0 && logger != null)
                {
                    logger.LogWarning("SaveChangesAsync() required {retries} retries for {updates} updates from: {caller}", retry, updates, caller);
                }
                break;
            }
            catch (Exception)
            when (retry < MaxRetries - 1)
            {
                // Waits grow linearly: 1 s after the first failure, then 2, 3 and 4 s.
                await Task.Delay((retry + 1) * 1000);
            }
        }
    }
}
