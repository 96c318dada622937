/*
 * Declares license key validation, online and offline activation, deactivation and the current
 * license state. It also declares a bounded wait for the license to load and reminder bookkeeping
 * for each accessor.
 */
using System;
using Obratia.Licensing;

namespace Obratia.Stanza.Licensing;

public interface ILicenseProvider
{
    ValidateEntityResult ValidateKey(string key);

    ActivationResult Activate(string key);

    string GetInstallationID(string key);

    ActivationResult ActivateWithOfflineLicense(string key, string offlineServerResult);

    ActivationResult Deactivate();

    LicenseInfo LicenseInfo { get; }

    bool HasValidLicense { get; }

    bool HasLightSpeed { get; }

    int SessionLimit { get; }

    /// <summary>
    /// Takes a timeout, so a caller waits at most that long; the bool reports whether the license
    /// loaded.
    /// </summary>
    bool WaitForLicenseLoad(TimeSpan timeout);

    void UpdateDemoOverlay(string width, string height);
    
    void LicenseReminder(string accessorIdentifier);
    
    void AddOrUpdateAccessorLastReminder(string accessorIdentifier);
    
    void TryToRemoveAccessorLastReminder(string accessorIdentifier);
}
