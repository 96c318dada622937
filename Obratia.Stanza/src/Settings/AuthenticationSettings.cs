using Obratia.Stanza.Authentication;

namespace Obratia.Stanza.Settings
{
  /// <summary>
  /// The "Authentication" section of the general settings file: which sign-in mode the server runs.
  /// </summary>
  public class AuthenticationSettings
  {
    public static AuthenticationSettings Default()
    {
      return new AuthenticationSettings();
    }

    public AuthenticationType Type { get; set; } = AuthenticationType.None;
  }
}
