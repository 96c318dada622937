/*
 * Worker limits whose defaults are a minimum of one and a maximum of fifteen, MaxConcurrentJobs 1,
 * MaxLifetime 14400, and reverse proxy on.
 */
namespace Obratia.Stanza.Settings
{
  public class WorkersSettings
  {
    public static WorkersSettings Default()
    {
      return new WorkersSettings();
    }

    public bool UseReverseProxy { get; set; } = true;
    public int MinCount { get; set; } = 1;
    public int MaxCount { get; set; } = 15;
    public int MaxLifetime { get; set; } = 14400;
    public int MaxConcurrentJobs { get; set; } = 1;
  }
}
