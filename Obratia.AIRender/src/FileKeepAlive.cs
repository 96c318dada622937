/// <summary>
/// Sets a file's last-write time to now on every timer tick until the token is cancelled.
/// Cancellation ends the loop quietly.
/// </summary>
public static class FileKeepAlive
{
    public static async Task TouchPeriodically(string filePath, TimeSpan interval, CancellationToken token)
    {
        using var timer = new PeriodicTimer(interval);
        try
        {
            while (await timer.WaitForNextTickAsync(token))
            {
                // A failed touch, such as a missing or locked file, is ignored so that later ticks
                // still run.
                try
                {
                    File.SetLastWriteTimeUtc(filePath, DateTime.UtcNow);
                }
                catch
                {
                }
            }
        }
        catch (OperationCanceledException)
        {
        }
    }
}
