/*
 * OpenID Connect client options. As a record, it compares all five properties by value. HTTPS
 * metadata is required by default.
 */
namespace Obratia.Stanza.Settings
{
  public record OpenIdConnectSettings
  {
    public string? Authority { get; set; }
    public string? ClientId { get; set; }
    public string? ClientSecret { get; set; }
    public bool RequireHttpsMetadata { get; set; } = true;
    public string? CaCertificatePath { get; set; }
  }
}
