namespace Obratia.Stanza.Settings
{
  /// <summary>
  /// The "ApiTokens" section of the general settings file. MaxLifetimeDays is the ceiling on a token's
  /// lifetime; zero means no ceiling.
  /// </summary>
  public class ApiTokenSettings
  {
    public static ApiTokenSettings Default()
    {
      return new ApiTokenSettings();
    }

    public bool Enabled { get; set; } = true;
    public int MaxLifetimeDays { get; set; } = 90;
  }
}
