/*
 * Pushes license changes to clients, and the LicenseInfo it sends may be null.
 */
using Obratia.Stanza.Licensing;

namespace Obratia.Stanza.SignalR;

public interface ILicenseClient
{
    Task LicenseUpdated(LicenseInfo? licenseInfo);

    Task NotifyLicenseExpiration(int daysToExpire);

    Task LoadBalanceLicense(bool valid);
}
