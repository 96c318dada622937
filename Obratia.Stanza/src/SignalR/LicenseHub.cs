/*
 * Exposes license state and license administration to SignalR clients through a license provider
 * and a user authenticator. When a client connects, it is told whether a valid license exists, and
 * the provider's reminder is called with the remote IP address taken when the hub was constructed.
 * Activation, offline activation and deactivation first check that the HTTP context may administer
 * the license. They then hand off to the provider and pair its return code with a readable
 * description. Turning reminders on or off uses the same IP-based key.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.SignalR;
using System;
using System.Threading.Tasks;
using Obratia.Licensing;
using Obratia.Stanza.Authentication;
using Obratia.Stanza.Licensing;

namespace Obratia.Stanza.SignalR
{
    public class LicenseHub : Hub<ILicenseClient>
    {
        private readonly ILicenseProvider _licenseProvider;
        private readonly IUserAuthenticator _userAuthenticator;
        /// <summary>
        /// Remote IP address of the HTTP connection, or null when there is no HTTP context or no
        /// address. It is the per-accessor key for license reminders.
        /// </summary>
        private readonly string? _accessorIdentifier;

        public LicenseHub(ILicenseProvider licenseProvider, IUserAuthenticator userAuthenticator, IHttpContextAccessor contextAccessor)
        {
            _licenseProvider = licenseProvider;
            _userAuthenticator = userAuthenticator;
            _accessorIdentifier = contextAccessor.HttpContext?.Connection.RemoteIpAddress?.ToString();
        }

        public override async Task OnConnectedAsync()
        {
            // The license flag goes to the connecting client only. The reminder call that follows
            // receives the IP key, which may be null.
            await Clients.Caller.LoadBalanceLicense(_licenseProvider.HasValidLicense);
            _licenseProvider.LicenseReminder(_accessorIdentifier);
        }

        public LicenseInfo GetEntitlement() => _licenseProvider.LicenseInfo;

        /// <summary>
        /// All three canned results carry ActivationResult.InvalidKey, so a client can tell an
        /// authorization failure from a malformed key only by the description text.
        /// </summary>
        public static ActivationResultInfo NotAuthorizedActivateResult { get; } = new(ActivationResult.InvalidKey, "Activating a license requires the Manage System permission, or a connection from the Stanza server itself.");
        public static ActivationResultInfo NotAuthorizedDeactivateResult { get; } = new(ActivationResult.InvalidKey, "Deactivating a license requires the Manage System permission, or a connection from the Stanza server itself.");
        public static ActivationResultInfo InvalidKeyResult { get; } = new(ActivationResult.InvalidKey, "License key is not properly formatted.");

        public ActivationResultInfo Activate(string key)
        {
            // Allow activation if called from the server.
            if (!_userAuthenticator.CanAdministerLicense(Context.GetHttpContext()))
                return NotAuthorizedActivateResult;

            // The key's format is checked before any activation attempt. For example, a TooShort
            // outcome returns "License key is too short." and the provider's Activate is never
            // called.
            var validation = _licenseProvider.ValidateKey(key);

            if (validation != ValidateEntityResult.Valid)
                return new ActivationResultInfo(ActivationResult.InvalidKey, ValidationErrorToDescription(validation));

            var returnCode = _licenseProvider.Activate(key);
            return new ActivationResultInfo(returnCode, LicenseProvider.ActivationResultToDescription(returnCode));
        }

        public ActivationResultInfo Deactivate()
        {
            // Allow deactivation if called from the server.
            if (!_userAuthenticator.CanAdministerLicense(Context.GetHttpContext()))
                return NotAuthorizedDeactivateResult;

            var returnCode = _licenseProvider.Deactivate();
            return new ActivationResultInfo(returnCode, LicenseProvider.ActivationResultToDescription(returnCode));
        }

        public string GetInstallationID(string key) 
            => _licenseProvider.GetInstallationID(key);

        public ActivationResultInfo ActivateOffline(string key, string license)
        {
            // Allow activation if called from the server.
            if (!_userAuthenticator.CanAdministerLicense(Context.GetHttpContext()))
                return NotAuthorizedActivateResult;

            // Unlike Activate, the key and license text go straight to the provider without a
            // local format check.
            var returnCode = _licenseProvider.ActivateWithOfflineLicense(key, license);
            return new ActivationResultInfo(returnCode, LicenseProvider.ActivationResultToDescription(returnCode));
        }

        /// <summary>
        /// Maps a validation outcome to a message. Any value not listed, including Valid, gets the
        /// generic "improperly formatted" text.
        /// </summary>
        private static string ValidationErrorToDescription(ValidateEntityResult validation)
        {
            switch (validation)
            {
                case ValidateEntityResult.TooShort:
                    return "License key is too short.";
                case ValidateEntityResult.TooLong:
                    return "License key is too long.";
                case ValidateEntityResult.UnexpectedCharacter:
                    return "License key contains an unexpected character.";
                default:
                    return "License key is improperly formatted.";
            }
        }
        
        public void UpdateDemoOverlay(string width, string height) 
            => _licenseProvider.UpdateDemoOverlay(width, height);

        /// <summary>
        /// True records a last-reminder entry under this connection's IP key, and false tries to
        /// remove that entry.
        /// </summary>
        public void IgnoreReminders(bool ignoreReminders)
        {
            if (ignoreReminders)
            {
                _licenseProvider.AddOrUpdateAccessorLastReminder(_accessorIdentifier!);
                return;
            }

            _licenseProvider.TryToRemoveAccessorLastReminder(_accessorIdentifier!);
        }
    }
}
