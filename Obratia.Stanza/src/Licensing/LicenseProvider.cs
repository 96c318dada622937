/*
 * Holds the installation's licence, obtained through the Obratia.Licensing library, and answers
 * what it grants. The constructor registers a nested Handler as the library's logger and starts
 * Load on a thread-pool task. Load and the library callbacks pass incoming licences to SetLicense,
 * which swaps the held licence under _lock and broadcasts the new state on the licence hub. The
 * read properties take the same lock, and the session limit falls back to the demo limit without a
 * valid licence. Per-accessor reminder times gate expiry notices.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Obratia.Glimpse.Core.Settings;
using Obratia.Licensing;
using Obratia.Stanza.SignalR;

namespace Obratia.Stanza.Licensing;

/// <summary>
/// The licence of this installation, read through the native licensing library. Until a licence
/// is loaded or activated HasValidLicense is false, and the program runs in demo mode.
/// </summary>
public class LicenseProvider : ILicenseProvider, IDisposable
{
    /// <summary>
    /// The application the licences are issued for, and the entitlements the program asks about.
    /// </summary>
    public const string ApplicationIdentifier = "Stanza";
    /// <summary>
    /// Family, entitlement name and version together identify an entitlement in calls on the
    /// licence. Sessions decides validity and the session count, and LightSpeed is checked
    /// separately.
    /// </summary>
    private const string EntitlementFamily = "Stanza";
    private const string SessionsEntitlement = "Sessions";
    private const string LightSpeedEntitlement = "LightSpeed";
    private const string EntitlementVersion = "1";

    /// <summary>
    /// The number of sessions allowed without a licence.
    /// </summary>
    public const int DemoSessionLimit = 1;

    /// <summary>
    /// Reminders of an expiring licence start this many days before it expires.
    /// </summary>
    private const int ReminderDays = 30;

    /// <summary>
    /// The minimum gap between two reminders for the same accessor, measured against the time
    /// stored in _lastReminders.
    /// </summary>
    private static readonly TimeSpan ReminderInterval = TimeSpan.FromDays(1);

    private readonly ILogger<LicenseProvider> _logger;
    private readonly IHubContext<LicenseHub, ILicenseClient> _licenseHubContext;
    private readonly IOptionsMonitor<OverlaySettings> _overlaySettings;
    private readonly Handler _handler;
    /// <summary>
    /// Signalled once, in Load's finally block, whether a licence was found, none was stored, or
    /// loading threw.
    /// </summary>
    private readonly ManualResetEventSlim _loaded = new(false);
    /// <summary>
    /// The last reminder time for each accessor identifier, in local time. It is a concurrent
    /// dictionary, so its reads and writes do not take _lock.
    /// </summary>
    private readonly ConcurrentDictionary<string, DateTime> _lastReminders = new();
    private readonly object _lock = new();
    private License? _license;

    public LicenseProvider(ILogger<LicenseProvider> logger, IHubContext<LicenseHub, ILicenseClient> licenseHubContext,
        IOptionsMonitor<OverlaySettings> overlaySettings)
    {
        _logger = logger;
        _licenseHubContext = licenseHubContext;
        _overlaySettings = overlaySettings;
        // The handler keeps a reference back to this provider, so library callbacks can log and
        // call SetLicense.
        _handler = new Handler(this);
        Obratia.Licensing.Licensing.SetLogger(_handler);
        // Load runs in the background, so construction does not wait for the library. Code that
        // needs the loaded state calls WaitForLicenseLoad.
        Task.Run(Load);
    }

    /// <summary>
    /// Loads the stored licence, if any; a licence the library reports later comes through the
    /// handler's LoadLicense.
    /// </summary>
    private void Load()
    {
        try
        {
            var stored = Obratia.Licensing.Licensing.LoadLicenseFromStorage(ApplicationIdentifier);
            // The library may also pass a licence to the handler's LoadLicense callback. When that
            // callback and the SetLicense below receive the same object, the reference check in
            // SetLicense keeps it from being disposed.
            var result = Obratia.Licensing.Licensing.LoadLicense(ApplicationIdentifier, stored, _handler);
            if (stored != null)
            {
                SetLicense(stored);
            }

            _logger.LogInformation("Licence load: {result}", result);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Licence load failed");
        }
        finally
        {
            // Set in finally, so a failed load still releases anyone blocked in WaitForLicenseLoad
            // instead of leaving them to time out.
            _loaded.Set();
        }
    }

    private void SetLicense(License? license)
    {
        lock (_lock)
        {
            // Only a licence that is being replaced is disposed, so passing the current object
            // again keeps it alive. Passing null disposes the held licence and clears it.
            if (!ReferenceEquals(_license, license))
            {
                _license?.Dispose();
            }

            _license = license;
        }

        // Both broadcasts are started after the lock is released and are not awaited. LicenseInfo
        // and HasValidLicense take the lock again to read the new state.
        _ = _licenseHubContext.Clients.All.LicenseUpdated(LicenseInfo);
        _ = _licenseHubContext.Clients.All.LoadBalanceLicense(HasValidLicense);
    }

    public ValidateEntityResult ValidateKey(string key)
        => Obratia.Licensing.Licensing.ValidateEntity(key ?? string.Empty, EntityType.LicenseKey);

    public ActivationResult Activate(string key)
    {
        var result = Obratia.Licensing.Licensing.Activate(ApplicationIdentifier, key,
            EntityType.LicenseKey, LicensingSWIG.kFlagAllowOfflineActivation, _handler);
        _logger.LogInformation("Licence activation: {result}", result);
        return result;
    }

    public string GetInstallationID(string key)
        => Obratia.Licensing.Licensing.GetInstallationID(key ?? string.Empty, EntityType.LicenseKey);

    public ActivationResult ActivateWithOfflineLicense(string key, string offlineServerResult)
    {
        var result = Obratia.Licensing.Licensing.ActivateWithOfflineLicense(ApplicationIdentifier, key,
            EntityType.LicenseKey, offlineServerResult ?? string.Empty, _handler);
        _logger.LogInformation("Offline licence activation: {result}", result);
        return result;
    }

    public ActivationResult Deactivate()
    {
        var result = Obratia.Licensing.Licensing.Deactivate(ApplicationIdentifier, EntityType.LicenseKey, _handler);
        _logger.LogInformation("Licence deactivation: {result}", result);
        // Only a successful deactivation clears the licence here. The handler's
        // DeactivateLicenseLoaded also clears it when the library calls it.
        if (result == ActivationResult.Success)
        {
            SetLicense(null);
        }

        return result;
    }

    /// <summary>
    /// Null while no licence is loaded.
    /// </summary>
    public LicenseInfo? LicenseInfo
    {
        get
        {
            lock (_lock)
            {
                if (_license == null)
                {
                    return null;
                }

                // Expiration stays null when the Sessions entitlement has no expiry.
                // LicenseReminder then returns early and sends nothing.
                DateTime? expiration = null;
                if (_license.EntitlementHasExpiration(EntitlementFamily, SessionsEntitlement, EntitlementVersion,
                        out var expiryDate, out _))
                {
                    expiration = expiryDate;
                }

                // SessionLimit and HasLightSpeed take _lock again while it is held here. Monitor
                // locks are re-entrant on the same thread, so this nesting does not block.
                return new LicenseInfo(_license.Entity(), _license.State().ToString(),
                    _license.State() == LicenseState.Valid, SessionLimit, HasLightSpeed, expiration);
            }
        }
    }

    public bool HasValidLicense
    {
        get
        {
            lock (_lock)
            {
                // Valid requires both a Valid licence state and an enabled Sessions entitlement. A
                // licence in a valid state without that entitlement counts as no valid licence.
                return _license != null && _license.State() == LicenseState.Valid &&
                       _license.EntitlementStateForIdentifier(EntitlementFamily, SessionsEntitlement, EntitlementVersion) == EntitlementState.Enabled;
            }
        }
    }

    public bool HasLightSpeed
    {
        get
        {
            lock (_lock)
            {
                return HasValidLicense &&
                       _license!.EntitlementStateForIdentifier(EntitlementFamily, LightSpeedEntitlement, EntitlementVersion) == EntitlementState.Enabled;
            }
        }
    }

    public int SessionLimit
    {
        get
        {
            lock (_lock)
            {
                // With a valid licence, the count comes from the Sessions entitlement's quantity.
                // If there is no valid licence, or the entitlement has no quantity, the demo limit
                // of 1 is returned.
                if (HasValidLicense &&
                    _license!.EntitlementQuantityCount(EntitlementFamily, SessionsEntitlement, EntitlementVersion, out var count))
                {
                    return count;
                }

                return DemoSessionLimit;
            }
        }
    }

    public bool WaitForLicenseLoad(TimeSpan timeout) => _loaded.Wait(timeout);

    /// <summary>
    /// The demo overlay of played media keeps the proportions the client shows it at.
    /// </summary>
    public void UpdateDemoOverlay(string width, string height)
    {
        if (double.TryParse(width, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var w) &&
            double.TryParse(height, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var h) &&
            w > 0 && h > 0)
        {
            // Both strings must parse as invariant-culture numbers and be positive, so there is
            // never a division by zero. For example, "1920" and "1080" give about 1.78. Any other
            // input leaves the ratio unchanged.
            _overlaySettings.CurrentValue.AspectRatio = w / h;
        }
    }

    /// <summary>
    /// Tells the clients how many days the licence has left once it is close to expiring, at most
    /// once a day for each accessor, and not to an accessor that asked to ignore reminders.
    /// </summary>
    public void LicenseReminder(string accessorIdentifier)
    {
        var info = LicenseInfo;
        if (info?.Expiration == null || string.IsNullOrEmpty(accessorIdentifier))
        {
            return;
        }

        // Days are floored from local time. An expiry 2.7 days away gives 2, and an expiry 0.3
        // days past gives -1, which still passes the 30-day check below.
        var days = (int)Math.Floor((info.Expiration.Value - DateTime.Now).TotalDays);
        if (days > ReminderDays)
        {
            return;
        }

        // This only reads the stored time. AddOrUpdateAccessorLastReminder is what records it.
        if (_lastReminders.TryGetValue(accessorIdentifier, out var last) && DateTime.Now - last < ReminderInterval)
        {
            return;
        }

        // The notice goes to every connected licence client, not only to the accessor checked
        // above.
        _ = _licenseHubContext.Clients.All.NotifyLicenseExpiration(days);
    }

    public void AddOrUpdateAccessorLastReminder(string accessorIdentifier)
        => _lastReminders[accessorIdentifier] = DateTime.Now;

    public void TryToRemoveAccessorLastReminder(string accessorIdentifier)
        => _lastReminders.TryRemove(accessorIdentifier, out _);

    /// <summary>
    /// Turns a library activation result into text for the user. Any result not listed gets a
    /// generic message that includes the enum value's name.
    /// </summary>
    public static string ActivationResultToDescription(ActivationResult result)
    {
        switch (result)
        {
            case ActivationResult.Success:
                return "The license was activated.";
            case ActivationResult.ServerNotReachable:
                return "The activation server could not be reached.";
            case ActivationResult.OfflineActivationError:
                return "The offline license could not be activated.";
            case ActivationResult.UnableToAuthorize:
                return "The license key was refused.";
            case ActivationResult.AuthorizeCancelled:
                return "The activation was cancelled.";
            case ActivationResult.InvalidLicenseState:
                return "The license is not in a state that allows this.";
            default:
                return $"The activation failed ({result}).";
        }
    }

    /// <summary>
    /// The licence is disposed and cleared under the lock, so a reader holding the lock never sees
    /// a disposed licence. The handler and the load event are disposed after it.
    /// </summary>
    public void Dispose()
    {
        lock (_lock)
        {
            _license?.Dispose();
            _license = null;
        }

        _handler.Dispose();
        _loaded.Dispose();
    }

    /// <summary>
    /// Receives the licences the library loads or activates, and its log.
    /// </summary>
    private sealed class Handler : LicensingHandler
    {
        private readonly LicenseProvider _provider;

        public Handler(LicenseProvider provider)
        {
            _provider = provider;
        }

        /// <summary>
        /// Load, activation and offline activation callbacks all go through Loaded, which logs the
        /// result and passes the licence to SetLicense.
        /// </summary>
        public override void LoadLicense(ServerResponse response, License license) => Loaded("load", response, license);

        public override void ActivateLicenseLoaded(ServerResponse response, License license) => Loaded("activation", response, license);

        public override void ActivateOfflineLicenseLoaded(ServerResponse response, License license) => Loaded("offline activation", response, license);

        public override void DeactivateLicenseLoaded(ServerResponse response, License license)
        {
            _provider._logger.LogInformation("Licence deactivated: {result}", response?.Result());
            _provider.SetLicense(null);
        }

        /// <summary>
        /// Messages from the library are logged at Debug level.
        /// </summary>
        public override void Logger(string logMessage) => _provider._logger.LogDebug("Licensing: {message}", logMessage);

        private void Loaded(string what, ServerResponse response, License license)
        {
            _provider._logger.LogInformation("Licence {what}: {result}, {state}", what, response?.Result(), license?.State());
            _provider.SetLicense(license);
        }
    }
}

/// <summary>
/// What the licence grants, as the licence page shows it.
/// </summary>
public record LicenseInfo(string Key, string State, bool Valid, int SessionLimit, bool LightSpeed, DateTime? Expiration);

/// <summary>
/// The result of an activation or deactivation with a description for the user.
/// </summary>
public record ActivationResultInfo(ActivationResult Result, string Description);
