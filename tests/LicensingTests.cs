/*
 * Exercises the licensing API when no licence is stored: loading finds none, the licence object
 * reports no valid state and no enabled entitlement, activation by key or by offline result fails,
 * and key validation reports length and character errors. The static calls go through the
 * NativeLicensing alias, and each test that loads or activates creates and disposes its own
 * LicensingHandler.
 */
using Obratia.Licensing;
using Xunit;
using NativeLicensing = Obratia.Licensing.Licensing;

namespace Obratia.Tests;

// T17: the licensing wrapper over its native stand-in (stubs/licensing), which never grants a licence.
public class LicensingTests
{
    private const string App = "Obratia.Stanza";
    /// <summary>
    /// Five groups of "A1B2C" joined by dashes give a 29-character key; the first 20 characters are
    /// TooShort and the key plus "-D4" (32 characters) is TooLong.
    /// </summary>
    private static readonly string WellFormedKey = string.Join("-", Enumerable.Repeat("A1B2C", 5));

    [Fact]
    public void LoadingReportsNoValidLicence()
    {
        using var handler = new LicensingHandler();
        Assert.Null(NativeLicensing.LoadLicenseFromStorage(App));
        Assert.Equal(LoadLicenseReturns.LicenseNotFound, NativeLicensing.LoadLicense(App, null, handler));

        using var license = LicenseBase.Factory(App);
        Assert.NotEqual(LicenseState.Valid, license.State());
        Assert.NotEqual(EntitlementState.Enabled, license.EntitlementStateForIdentifier("Stanza", "Sessions", "1"));
        // A refused quantity lookup still sets its out value, which is asserted to be zero.
        Assert.False(license.EntitlementQuantityCount("Stanza", "Sessions", "1", out var sessions));
        Assert.Equal(0, sessions);
    }

    [Fact]
    public void ActivationIsRefused()
    {
        using var handler = new LicensingHandler();
        Assert.False(NativeLicensing.IsActivationServerReachable());
        Assert.NotEqual(ActivationResult.Success, NativeLicensing.Activate(App, WellFormedKey, EntityType.LicenseKey, LicensingSWIG.kFlagAllowOfflineActivation, handler));
        Assert.NotEqual(ActivationResult.Success, NativeLicensing.ActivateWithOfflineLicense(App, WellFormedKey, EntityType.LicenseKey, "offline-result", handler));
        // The refused activations must leave nothing in storage.
        Assert.Null(NativeLicensing.LoadLicenseFromStorage(App));
    }

    [Fact]
    public void MalformedKeysFailValidation()
    {
        Assert.Equal(ValidateEntityResult.Valid, NativeLicensing.ValidateEntity(WellFormedKey, EntityType.LicenseKey));
        Assert.Equal(ValidateEntityResult.TooShort, NativeLicensing.ValidateEntity(WellFormedKey[..20], EntityType.LicenseKey));
        Assert.Equal(ValidateEntityResult.TooLong, NativeLicensing.ValidateEntity(WellFormedKey + "-D4", EntityType.LicenseKey));
        Assert.Equal(ValidateEntityResult.UnexpectedCharacter, NativeLicensing.ValidateEntity(WellFormedKey.Replace('B', '*'), EntityType.LicenseKey));
    }
}
