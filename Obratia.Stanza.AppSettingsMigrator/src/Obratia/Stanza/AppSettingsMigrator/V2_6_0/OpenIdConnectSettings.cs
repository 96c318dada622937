namespace Obratia.Stanza.AppSettingsMigrator.V2_6_0;

/// <summary>
/// The OpenIdConnect section added at version 2.6_0: no identity provider until one is entered.
/// </summary>
public class OpenIdConnectSettings
{
    public string Authority { get; set; }
    public string ClientId { get; set; }
    public string ClientSecret { get; set; }
    public bool RequireHttpsMetadata { get; set; }
    public string CaCertificatePath { get; set; }

    public static OpenIdConnectSettings Default() => new()
    {
        RequireHttpsMetadata = true
    };
}
