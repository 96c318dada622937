/*
 * Tracks whether settings edited since startup differ enough to need a restart. The constructor
 * records the starting load-balance settings, authentication type and OpenID Connect settings.
 * Each CalculateRestartStates call compares one new settings object against those starting values
 * and updates that kind's flag; RestartRequired combines the flags. Each update replaces the
 * earlier one for its kind, so setting a value back to its starting state clears its flag.
 */
using System.Collections.Generic;
using System.Linq;
using Obratia.Stanza.Authentication;

namespace Obratia.Stanza.Settings
{
    public sealed class RestartRequiredState
    {
        /// <summary>
        /// Starting values stay fixed for the life of the instance. Every comparison is against
        /// them, not against the previous update.
        /// </summary>
        private readonly LoadBalanceSettings _startingLoadBalanceSettings;
        private readonly AuthenticationType _startingAuthentication;
        private readonly OpenIdConnectSettings? _startingOpenIdConnect;

        /// <summary>
        /// Latest authentication type and OpenID Connect settings, which start equal to the startup
        /// values.
        /// </summary>
        private AuthenticationType _authentication;
        private OpenIdConnectSettings? _openIdConnect;

        private bool _loadBalancingSettingsRequireRestart;
        private bool _authenticationRequireRestart;
        private bool _openIdConnectRequireRestart;
        
        public bool RestartRequired => _loadBalancingSettingsRequireRestart || AuthenticationRequiresRestart;

        private bool AuthenticationRequiresRestart
        {
            get
            {
                // While any type other than OpenID Connect is selected, OpenID Connect edits alone
                // never require a restart.
                if (_authentication != AuthenticationType.OpenIdConnect)
                {
                    return _authenticationRequireRestart;
                }

                // When the picker is switching to OpenID Connect but the identity provider is not configured yet, hold the change
                // back — rebooting Stanza now would bring it up with nothing it can log anyone in with. The setting is reconsidered
                // once the identity provider has been set up.
                if (!OpenIdConnectSettingsValidation.IsComplete(_openIdConnect))
                {
                    return false;
                }

                // Example: started with None, switching the type to OpenID Connect while Authority
                // is blank gives false. Once complete settings arrive, the type flag makes this
                // true.
                return _authenticationRequireRestart || _openIdConnectRequireRestart;
            }
        }

        public RestartRequiredState(LoadBalanceSettings startingLoadBalanceSettings, AuthenticationType startingAuthentication, OpenIdConnectSettings? startingOpenIdConnect)
        {
            _startingLoadBalanceSettings = startingLoadBalanceSettings;
            _startingAuthentication = startingAuthentication;
            _startingOpenIdConnect = startingOpenIdConnect;

            _authentication = startingAuthentication;
            _openIdConnect = startingOpenIdConnect;
        }

        public void CalculateRestartStates(object newSettingsValue)
        {
            // An object of any other type matches no case and leaves every flag unchanged.
            switch (newSettingsValue)
            {
                case LoadBalanceSettings newLoadBalanceSettings:
                {
                    var comparer = new LoadBalanceSettingsEqualityComparer();
                    // MainNode and RedirectUri are not compared, so changing only those never
                    // flags a restart.
                    _loadBalancingSettingsRequireRestart = !comparer.Equals(newLoadBalanceSettings, _startingLoadBalanceSettings);
                    break;
                }
                case AuthenticationSettings newAuthentication:
                    _authentication = newAuthentication.Type;
                    _authenticationRequireRestart = !newAuthentication.Type.Equals(_startingAuthentication);
                    break;
                case OpenIdConnectSettings newOpenIdConnect:
                    _openIdConnect = newOpenIdConnect;
                    // Record equality compares every property. When the starting value is null,
                    // any new settings count as changed.
                    _openIdConnectRequireRestart = !newOpenIdConnect.Equals(_startingOpenIdConnect);
                    break;
            }
        }

        private class LoadBalanceSettingsEqualityComparer : IEqualityComparer<LoadBalanceSettings>
        {
            public bool Equals(LoadBalanceSettings? x, LoadBalanceSettings? y)
            {
                // A null on either side counts as different, even when both are null.
                if(x == null || y == null)
                {
                    return false;
                }
                if (x.WorkersNodes.Count != y.WorkersNodes.Count)
                {
                    return false;
                }

                // Order matters, and Node equality includes each node's Id.
                if (!x.WorkersNodes.SequenceEqual(y.WorkersNodes))
                {
                    return false;
                }

                return x.Role == y.Role && x.Enabled == y.Enabled;
            }

            public int GetHashCode(LoadBalanceSettings obj)
            {
               return obj.GetHashCode();
            }
        }
    }
}
