/*
 * Issuer and key for JSON Web Tokens. Both start unset, and the record compares them by value.
 */
namespace Obratia.Stanza.Settings
{
  public record JwtSettings
  {
    public string? Issuer { get; set; }
    public string? Key { get; set; }
  }
}
