/*
 * Configures the web host in one of three roles: a main node, a worker node serving a main node,
 * or a child process started with both mainUri and workerUri set in configuration. The
 * constructors fix the data folder and logging first. ConfigureServices reads the authentication
 * mode and load-balancing role, keeps them in the private fields, and registers services to match.
 * Configure reads those same fields to build the request pipeline, so the runtime must call
 * ConfigureServices before it. Cookie sessions are checked through ValidatePrincipalAsync, which
 * combines the authentication epoch with optional revalidation against the identity provider.
 */
using Microsoft.AspNetCore.StaticFiles;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Options;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Swashbuckle.AspNetCore.SwaggerUI;
using Obratia.Glimpse;
using Obratia.Glimpse.Common;
using Obratia.Glimpse.Core;
using Obratia.Stanza.Persistence;
using Obratia.Stanza.ManagerModel;
using System;
using System.Text;
using System.Text.Json.Serialization;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Obratia.Glimpse.Core.Settings;
using Obratia.Stanza.Converters.Workflow;
using Obratia.Stanza.Settings;
using Obratia.Stanza.Settings.Managers;
using System.Security.Claims;
using System.IO;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Web;
using Microsoft.Extensions.Hosting;
using Microsoft.IdentityModel.Tokens;
using System.Reflection;
using Obratia.Stanza.Fonts;
using Obratia.Stanza.Authentication;
using Obratia.Stanza.Certificates;
using Microsoft.AspNetCore.Hosting.Server.Features;
using System.IdentityModel.Tokens.Jwt;
using Obratia.Stanza.Authentication.ApiTokens;
using Obratia.Stanza.TimedTextSpeech;
using Obratia.Stanza.AppSettingsMigrator;
using Obratia.Stanza.AppSettings;
using Obratia.Stanza.AppSettings.ExportLocationsBroadcasting;
using Serilog;
using Obratia.Stanza.Telemetry;
using Obratia.Stanza.Backups;
using Obratia.Stanza.TtmlWrapperProvisioning;
using Obratia.Glimpse.Caching;
using Obratia.Glimpse.Auth;
using Obratia.Glimpse.SignalR;
using Obratia.Stanza.SignalR;
using Obratia.Stanza.LongRunningOperations;
using Obratia.Stanza.Migrations;
using Obratia.Glimpse.Locations.Aliases;
using Obratia.Glimpse.Locations;
using Obratia.Stanza.Avid;
using Obratia.Stanza.Licensing;
using Obratia.Stanza.Sessions;
using Obratia.Stanza.Domain;
using Obratia.Stanza.UndoRedo;
using Mediator;
using Microsoft.AspNetCore.HttpOverrides;
using Microsoft.AspNetCore.Http.Features;
using Microsoft.OpenApi.Models;

namespace Obratia.Stanza
{
    public partial class Startup
    {
        /// <summary>
        /// Set in ConfigureServices and read in Configure; true only when load balancing names this
        /// node a worker with a main node and authentication is None.
        /// </summary>
        private bool _isWorkerNode;
        /// <summary>
        /// True when both mainUri and workerUri are configured; such a process gets no
        /// authentication, a worker process manager and its own endpoint map.
        /// </summary>
        private bool _isChildProcess;

        /// <summary>
        /// Validation message for the OpenID Connect settings, or null when they are usable; when
        /// set, a handler that reports the problem takes the place of the real OpenID Connect
        /// scheme.
        /// </summary>
        private string _openIdConnectProblem;
        /// <summary>
        /// Kept from configuration so Configure can pass it to the failure page middleware after
        /// ConfigureServices has finished.
        /// </summary>
        private string _openIdConnectAuthority;
        /// <summary>
        /// Built from the mode, OpenID Connect settings and JWT key; stamped onto federated
        /// identities at sign-in and checked on every cookie validation, so changing any of these
        /// ends all existing sessions.
        /// </summary>
        private AuthenticationEpoch _authenticationEpoch;

        /// <summary>
        /// Set while services are configured; read when a federated sign-in finishes.
        /// </summary>
        private SessionRevalidationSettings _sessionRevalidation;

        /// <summary>
        /// Full path of the SQLite database file inside the data folder, fixed once by the static
        /// constructor.
        /// </summary>
        private static readonly string DatabasePath;

        /// <summary>
        /// Runs once, before the first Startup instance is built, so the data folder exists and is
        /// settled before the constructor opens log files there or the database and cache paths are
        /// derived from it.
        /// </summary>
        static Startup()
        {
            // This is a workaround for Mac installations whose data path points into the application bundle
            if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX)
                && StanzaData.Path == "/opt/Obratia/Stanza/StanzaService.app/Contents/MacOS")
            {
                var path = "/Library/Application Support/net.obratia.stanza";
                Log.Logger.Warning("Unexpected Mac data path: {dataPath}; changing to: {correctPath}", StanzaData.Path, path);
                StanzaData.Path = path;
            }

            // CreateDirectory does nothing if the folder already exists, so this is safe on every
            // start; the database file and the SQLite cache both live under this folder.
            Directory.CreateDirectory(StanzaData.Path);
            DatabasePath = Path.Combine(StanzaData.Path, "stanza.db");
            Obratia.Glimpse.Caching.Sqlite.SqliteCache.GlimDataPath = StanzaData.Path;
        }

        /// <summary>
        /// Builds the Serilog logger from configuration before ConfigureServices runs, so
        /// everything logged during service registration already reaches the files.
        /// </summary>
        public Startup(IConfiguration configuration)
        {
            Configuration = configuration;

            // The same test as IsChildProcess, repeated here because that method is only called
            // later from ConfigureServices; only the log role name depends on it.
            var isChildProcess = !string.IsNullOrEmpty(Configuration.GetValue<string>("mainUri")) &&
                                 !string.IsNullOrEmpty(Configuration.GetValue<string>("workerUri"));

            // The role becomes part of the log file name and an enrichment property, so a main
            // process and its child processes write to separate files.
            var processRole = isChildProcess ? "worker" : "main";

            var loggerConfig = new LoggerConfiguration()
                .ReadFrom.Configuration(Configuration)
                .Enrich.FromLogContext()
                .Enrich.WithProperty("App Name", "Obratia Stanza")
                .Enrich.WithProperty("ProcessId", Environment.ProcessId)
                .Enrich.WithProperty("ProcessRole", processRole);

            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                // shared: true lets several processes append to one file; with a daily rolling
                // interval Serilog inserts the date before the extension, so the trailing dash
                // separates the role from the date.
                loggerConfig.WriteTo.File(Path.Combine(StanzaData.Path, $"Obratia-Stanza-{processRole}-.txt"),
                    outputTemplate: "[{Timestamp:HH:mm:ss} {Level:u3} {SourceContext:l} {ProcessId}] {Message:lj}{NewLine}{Exception}",
                    shared: true,
                    rollingInterval: RollingInterval.Day);
            }
            else
            {
                // On other platforms the file lives under the system log folder with a fuller
                // timestamp that includes milliseconds and the time zone offset.
                loggerConfig.WriteTo.File($"/var/log/net.obratia.stanza-{processRole}.log",
                    outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {Message:lj}{NewLine}{Exception}",
                    shared: true,
                    rollingInterval: RollingInterval.Day);
            }

            Log.Logger = loggerConfig.CreateLogger();

            // Both lookups are null-conditional, so a missing entry assembly or version attribute
            // logs an empty version rather than throwing.
            var version = Assembly.GetEntryAssembly()?.GetCustomAttribute<AssemblyInformationalVersionAttribute>()
                ?.InformationalVersion;
            var rid = RuntimeInformation.RuntimeIdentifier;
            var config = "Release";

            Log.Logger.Information("========================================");
            Log.Logger.Information("Starting Obratia Stanza v{Version} ({Platform} {config})...", version, rid, config);
            Log.Logger.Information("OS Version: {version}", Environment.OSVersion.VersionString);
            Log.Logger.Debug("CLI args: {@Arguments}", Environment.GetCommandLineArgs());
            Log.Logger.Debug("StanzaData.IsDebug: {IsDebug}", StanzaData.IsDebug);
        }

        public IConfiguration Configuration { get; }

        /// <summary>
        /// Re-checks a federated session against the identity provider, so the name and group claims
        /// reflect the identity provider now rather than whatever they were at sign-in.
        /// Without revalidation settings the session is kept as it is.
        /// </summary>
        private async Task<SessionRevalidationOutcome> RevalidateAsync(CookieValidatePrincipalContext context)
        {
            // The field is only set when OpenID Connect is configured and valid, so built-in and
            // JWT sessions always take this early Keep.
            if (_sessionRevalidation == null)
            {
                return SessionRevalidationOutcome.Keep;
            }

            // The request's scoped provider is used because IUserAuthenticator is registered as
            // scoped; resolving it from the root provider would not give a per-request instance.
            var services = context.HttpContext.RequestServices;
            // A new revalidator is built per validation from the singleton token refresher, the
            // settings captured at configuration time and the configured client id, which may be
            // null when the OpenIdConnect section is absent.
            var revalidator = new FederatedSessionRevalidator(
                services.GetRequiredService<IFederatedTokenRefresher>(), _sessionRevalidation,
                Configuration.GetSection("OpenIdConnect").Get<OpenIdConnectSettings>()?.ClientId, null);

            // The callback lets the revalidator ask whether a refreshed principal still
            // authenticates as a known user; RequestAborted stops the identity provider call if
            // the client goes away.
            return await revalidator.RevalidateAsync(
                context.Principal, context.Properties,
                principal => services.GetRequiredService<IUserAuthenticator>().Authenticate(principal).IsAuthenticated,
                context.HttpContext.RequestAborted);
        }

        /// <summary>
        /// Refuses a cookie issued under another authentication epoch or one that fails revalidation,
        /// and renews it when revalidation says so.
        /// </summary>
        private async Task ValidatePrincipalAsync(CookieValidatePrincipalContext context)
        {
            // Reject returns a reason string for a cookie from a different epoch, or null when the
            // cookie belongs to the current one; only then is revalidation worth the identity
            // provider round trip.
            var reason = _authenticationEpoch.Reject(context.Principal);
            if (reason == null)
            {
                var outcome = await RevalidateAsync(context);
                // Keep and Renew both end here with the session accepted; only Reject falls
                // through to the sign-out below, carrying the revalidator's reason.
                if (outcome.Decision != SessionRevalidationDecision.Reject)
                {
                    if (outcome.Decision == SessionRevalidationDecision.Renew)
                    {
                        if (outcome.Principal != null)
                        {
                            // A renewed principal replaces the old one so refreshed name and group
                            // claims are written into the new cookie; a Renew without a principal
                            // just extends the existing cookie.
                            context.ReplacePrincipal(outcome.Principal);
                        }

                        // ShouldRenew makes the cookie handler reissue the cookie at the end of
                        // this request, which also restarts the sliding expiry.
                        context.ShouldRenew = true;
                    }

                    return;
                }

                reason = outcome.Reason;
            }

            Log.Information("Refusing the session of {Login}: {Reason}. They will be asked to sign in again.",
                context.Principal?.Identity?.Name ?? "(unnamed)", reason);
            // RejectPrincipal makes this request anonymous, and signing out the cookie scheme
            // deletes the cookie so the browser does not send the refused session again.
            context.RejectPrincipal();
            await context.HttpContext.SignOutAsync(CookieAuthenticationDefaults.AuthenticationScheme);
        }

        // This method gets called by the runtime. Use this method to add services to the container.
        public void ConfigureServices(IServiceCollection services)
        {
            // Read first because the mode decides which schemes, singletons, Swagger security and
            // routing options are registered below.
            var authenticationSettings = ReadAuthenticationSettings();

            _isChildProcess = IsChildProcess();
            // A child process is reached through its main node, which has already authenticated
            // the caller, so its own mode is forced to None regardless of the settings file.
            if (_isChildProcess)
            {
                Log.Logger.Information("This process is a worker spawned by a main node; authentication is not configured here.");
                authenticationSettings.Type = AuthenticationType.None;
            }

            // The same AuthenticationSettings instance is later injected into Configure, so the
            // mode read there is the one decided here.
            services.AddSingleton(authenticationSettings);
            Log.Logger.Information("Authentication settings loaded: Type={Type}", authenticationSettings.Type);
            // Endpoint routing normally throws when an endpoint carries authorization metadata but
            // no authorization middleware ran; with no authentication no such middleware is added,
            // so the check is switched off.
            if (authenticationSettings.Type == AuthenticationType.None)
            {
                // No authorization middleware runs without authentication: the controllers' [Authorize] is not enforced.
                services.Configure<Microsoft.AspNetCore.Routing.RouteOptions>(options => options.SuppressCheckForUnhandledSecurityMetadata = true);
            }

            // The epoch is derived from the mode, the OpenID Connect settings and the JWT key, so
            // a cookie issued before any of them changed is refused by ValidatePrincipalAsync.
            _authenticationEpoch = AuthenticationEpoch.For(authenticationSettings.Type,
                Configuration.GetSection("OpenIdConnect").Get<OpenIdConnectSettings>(),
                Configuration.GetSection("Jwt").Get<JwtSettings>()?.Key);
            services.AddSingleton(_authenticationEpoch);
            Log.Logger.Information("Sessions are bound to authentication epoch {Epoch}; any cookie issued under a different mode, authority or client id will be refused", _authenticationEpoch.Value);

            if (authenticationSettings.Type != AuthenticationType.None)
            {
                // Every authenticated request goes through the JWT_OR_COOKIE policy scheme, which
                // forwards to the JWT bearer, API token or cookie scheme depending on what the
                // request carries.
                var authenticationBuilder = services
                    .AddAuthentication(options =>
                    {
                        options.DefaultAuthenticateScheme = "JWT_OR_COOKIE";
                        options.DefaultSignInScheme = "JWT_OR_COOKIE";
                        if (authenticationSettings.Type == AuthenticationType.OpenIdConnect)
                        {
                            // Under OpenID Connect an unauthenticated challenge goes to the
                            // identity provider; otherwise it goes through the policy scheme and
                            // ends at the cookie login path or a bearer 401.
                            options.DefaultChallengeScheme = "OpenIdConnect";
                        }
                        else
                        {
                            options.DefaultChallengeScheme = "JWT_OR_COOKIE";
                        }
                    })
                    .AddJwtBearer(options =>
                    {
                        // This lambda runs when the Bearer options are first built, not here, and
                        // it needs a Jwt section with an Issuer and Key; the issuer string is used
                        // as both the valid issuer and the valid audience.
                        var jwtSettings = Configuration.GetSection("Jwt").Get<JwtSettings>();
                        options.TokenValidationParameters = new TokenValidationParameters
                        {
                            ValidateIssuer = true,
                            ValidIssuer = jwtSettings.Issuer,
                            ValidateAudience = true,
                            ValidAudience = jwtSettings.Issuer,
                            ValidateIssuerSigningKey = true,
                            IssuerSigningKey = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(jwtSettings.Key))
                        };
                    })
                    .AddCookie(options =>
                    {
                        // With sliding expiration the two-day cookie is reissued once more than
                        // half its lifetime has passed, so an active user stays signed in while an
                        // idle one is signed out after two days.
                        options.LoginPath = "/user/login";
                        options.LogoutPath = "/user/logout";
                        options.ExpireTimeSpan = TimeSpan.FromDays(2);
                        options.SlidingExpiration = true;
                        // Runs for every request authenticated by cookie; see
                        // ValidatePrincipalAsync for the epoch and revalidation rules.
                        options.Events.OnValidatePrincipal = ValidatePrincipalAsync;
                        // A signed-in user who lacks permission gets a plain 401 instead of a
                        // redirect to an access-denied page that does not exist.
                        options.Events.OnRedirectToAccessDenied = context =>
                        {
                            context.Response.StatusCode = 401;
                            return Task.CompletedTask;
                        };
                        // Only browser page navigations are redirected to the login page; script
                        // and API calls get 401 so the client can react instead of receiving HTML.
                        options.Events.OnRedirectToLogin = context =>
                        {
                            if (!IsHtmlNavigationRequest(context.Request))
                            {
                                context.Response.StatusCode = 401;
                                return Task.CompletedTask;
                            }

                            context.Response.Redirect(context.RedirectUri);
                            return Task.CompletedTask;
                        };
                    })
                    .AddPolicyScheme("JWT_OR_COOKIE", "JWT_OR_COOKIE", options =>
                    {
                        // Picks the scheme per request: a bearer credential shaped like an API
                        // token goes to StanzaApiToken, any other bearer value is treated as a
                        // JWT, and a request with no bearer credential falls back to cookies.
                        options.ForwardDefaultSelector = context =>
                        {
                            var credential = ApiTokenDefaults.BearerCredential(context.Request);
                            if (credential != null)
                            {
                                if (!ApiTokenSecret.HasApiTokenShape(credential))
                                {
                                    return "Bearer";
                                }

                                return "StanzaApiToken";
                            }

                            return "Cookies";
                        };
                    })
                    .AddScheme<AuthenticationSchemeOptions, ApiTokenAuthenticationHandler>("StanzaApiToken", _ => { });

                // Only OpenID Connect mode registers a scheme named OpenIdConnect; either the real
                // handler or a placeholder that reports the settings problem, so the default
                // challenge scheme always exists.
                if (authenticationSettings.Type == AuthenticationType.OpenIdConnect)
                {
                    // A missing section becomes an empty settings object, which the validation
                    // below then reports as a problem instead of throwing here.
                    var openIdConnectSettings = Configuration.GetSection("OpenIdConnect").Get<OpenIdConnectSettings>()
                                                ?? new OpenIdConnectSettings();
                    Log.Logger.Information("OpenID Connect settings: Authority={Authority}, ClientId={ClientId}",
                        openIdConnectSettings.Authority, openIdConnectSettings.ClientId);

                    _openIdConnectProblem = OpenIdConnectSettingsValidation.Problem(openIdConnectSettings);
                    _openIdConnectAuthority = openIdConnectSettings.Authority;
                    // Registered in both cases so consumers can read the problem, which is null
                    // when the settings are usable.
                    services.AddSingleton(new OpenIdConnectConfigurationProblem(_openIdConnectProblem));

                    if (_openIdConnectProblem != null)
                    {
                        Log.Logger.Warning("OpenID Connect is not usable as configured: {Problem} Stanza will start, and sign-in will show that message until the settings are completed or the authentication mode is changed back.", _openIdConnectProblem);
                        // Starting with a placeholder handler keeps the service reachable so an
                        // administrator can sign in another way and correct the settings, rather
                        // than failing at startup.
                        authenticationBuilder.AddScheme<AuthenticationSchemeOptions, MisconfiguredOpenIdConnectHandler>("OpenIdConnect", _ => { });
                    }
                    else
                    {
                        // Extra CA certificates from the configured path and the server's own
                        // certificates are combined so the back-channel calls to the identity
                        // provider can trust a private or shared certificate.
                        var caCertificates = BackchannelCertificateTrust.Load(openIdConnectSettings.CaCertificatePath);
                        var serverCertificates = ServerCertificateMaintenance.ConfiguredCertificates(
                            SettingsFiles.WebServerSettings, message => Log.Logger.Warning("{Message}", message), null);
                        var backchannelTrust = BackchannelCertificateTrust.Combine(caCertificates, serverCertificates);

                        if (caCertificates != null)
                        {
                            Log.Logger.Information("OpenID Connect back-channel will additionally trust: {Certificates}",
                                BackchannelCertificateTrust.Describe(caCertificates));
                        }

                        if (serverCertificates.Count > 0)
                        {
                            Log.Logger.Information("OpenID Connect back-channel will also trust Stanza's own server certificate, for an identity provider on this machine sharing it: {Certificates}",
                                BackchannelCertificateTrust.Describe(serverCertificates));
                        }

                        // Read only on this path, so _sessionRevalidation stays null for every
                        // other mode and RevalidateAsync keeps those sessions untouched.
                        _sessionRevalidation = SessionRevalidationSettings.From(Configuration);
                        services.AddSingleton<IFederatedTokenRefresher, OpenIdConnectTokenRefresher>();
                        Log.Logger.Information(_sessionRevalidation.Enabled
                                ? "Federated sessions are re-checked against the identity provider every {Interval}, and end after {Grace} without a successful check."
                                : "Federated session revalidation is DISABLED; a session will keep its roles until it expires, whatever changes in the identity provider.",
                            _sessionRevalidation.Interval, _sessionRevalidation.Grace);

                        authenticationBuilder.AddOpenIdConnect(options =>
                        {
                            // Signing in through the policy scheme means the federated identity
                            // ends up in the cookie, which is what later requests authenticate
                            // with.
                            options.SignInScheme = "JWT_OR_COOKIE";
                            options.Authority = openIdConnectSettings.Authority;
                            options.ClientId = openIdConnectSettings.ClientId;
                            options.ClientSecret = openIdConnectSettings.ClientSecret;
                            // Authorization code flow; the user-info call adds profile claims, and
                            // SaveTokens keeps the access token in the authentication properties
                            // for role flattening and later refreshes.
                            options.ResponseType = "code";
                            options.GetClaimsFromUserInfoEndpoint = true;
                            options.Scope.Add("openid");
                            options.Scope.Add("profile");
                            options.Scope.Add("email");
                            options.RequireHttpsMetadata = openIdConnectSettings.RequireHttpsMetadata;
                            options.SaveTokens = true;

                            // With no extra certificates the default back-channel handler is used
                            // and only the system's trusted roots apply.
                            if (backchannelTrust != null)
                            {
                                options.BackchannelHttpHandler = BackchannelCertificateTrust.HandlerFor(backchannelTrust);
                            }

                            // Chooses the name claim per token: the first present of name,
                            // preferred_username and email, falling back to name; a token with
                            // only preferred_username and email, for example, yields
                            // preferred_username.
                            options.TokenValidationParameters = new TokenValidationParameters
                            {
                                NameClaimTypeRetriever = (securityToken, _) =>
                                {
                                    if (securityToken is not JwtSecurityToken jwt)
                                    {
                                        return "name";
                                    }

                                    if (jwt.Claims.Any(claim => claim.Type == "name"))
                                    {
                                        return "name";
                                    }

                                    if (jwt.Claims.Any(claim => claim.Type == "preferred_username"))
                                    {
                                        return "preferred_username";
                                    }

                                    if (jwt.Claims.Any(claim => claim.Type == "email"))
                                    {
                                        return "email";
                                    }

                                    return "name";
                                },
                                ValidateIssuer = true,
                                RoleClaimType = "role"
                            };
                            // With inbound mapping off, claims keep the short names the identity
                            // provider sent, which is why the name and role claim types above are
                            // plain "name" and "role".
                            options.MapInboundClaims = false;

                            // A non-navigation request is answered with 401 and HandleResponse
                            // stops the redirect, so application requests never follow a redirect
                            // to the identity provider's login page.
                            options.Events.OnRedirectToIdentityProvider = context =>
                            {
                                if (!IsHtmlNavigationRequest(context.Request))
                                {
                                    context.Response.StatusCode = 401;
                                    context.HandleResponse();
                                }

                                return Task.CompletedTask;
                            };

                            // Logs each claim of the validated token at debug level only; the
                            // handler changes nothing.
                            options.Events.OnTokenValidated = async context =>
                            {
                                foreach (var claim in context.Principal.Claims)
                                {
                                    Log.Debug("OnTokenValidated claim type: " + claim.Type + " value: " + claim.Value);
                                }

                                await Task.Yield();
                            };

                            options.Events.OnTicketReceived = async context =>
                            {
                                var principal = context.Principal;
                                var accessToken = context.Properties?.GetTokenValue("access_token");
                                // Flattens role claims from the principal and the access token,
                                // using the client id to select client-specific roles; an empty
                                // result is simply not logged.
                                var roles = FederatedRoleClaims.Flatten(principal, accessToken, openIdConnectSettings.ClientId);
                                if (roles.Count > 0)
                                {
                                    Log.Debug("OnTicketReceived flattened role claims onto the principal: {Roles}", roles);
                                }

                                foreach (var claim in context.Principal.Claims)
                                {
                                    Log.Debug("OnTicketReceived claim type: " + claim.Type + " value: " + claim.Value);
                                }

                                // Stamping the current epoch onto the identity lets
                                // ValidatePrincipalAsync later refuse this cookie if the
                                // authentication configuration changes.
                                _authenticationEpoch.Stamp(context.Principal?.Identity as ClaimsIdentity);
                                // This revalidator is built without a refresher because it only
                                // records in the properties that the session was confirmed now,
                                // which starts the revalidation interval.
                                new FederatedSessionRevalidator(null, _sessionRevalidation, openIdConnectSettings.ClientId, null)
                                    .MarkConfirmed(context.Properties);
                                // A successful sign-in clears any retry marker so a later failure
                                // gets its one retry again.
                                ClearSignInRetryMarker(context.HttpContext);
                                // Every federated sign-in finishes on this page, which is one of
                                // the provisioning paths exempt from the Users-row check.
                                context.ReturnUri = "/user/oidc-finish-login";
                                await Task.Yield();
                            };

                            options.Events.OnRemoteFailure = context =>
                            {
                                Log.Warning(context.Failure, "OpenID sign-in did not complete: {Reason}",
                                    context.Failure?.Message ?? "no reason given");
                                // Leftover correlation and nonce cookies would break the next
                                // attempt, so they are deleted before redirecting; HandleResponse
                                // stops the handler from raising the failure as an exception.
                                DeleteCookiesWithPrefix(context.HttpContext, options.CorrelationCookie);
                                DeleteCookiesWithPrefix(context.HttpContext, options.NonceCookie);
                                context.HandleResponse();

                                // The first failure within the marker's five-minute life sets the
                                // marker and restarts from the root page, which challenges again;
                                // a second failure while the marker is present ends at the logout
                                // page with a message instead of looping.
                                if (!HasSignInRetryMarker(context.HttpContext))
                                {
                                    SetSignInRetryMarker(context.HttpContext);
                                    context.Response.Redirect("/");
                                    return Task.CompletedTask;
                                }

                                ClearSignInRetryMarker(context.HttpContext);
                                Log.Error(context.Failure, "OpenID sign-in failed twice in a row; not retrying again. If the reason is a correlation failure, check that Stanza is reached over HTTPS — the sign-in cookies are SameSite=None, which browsers only store on a secure connection.");
                                context.Response.Redirect("/user/logout?error="
                                    + HttpUtility.UrlEncode("Sign-in could not be completed. Check the Stanza log for details."));
                                return Task.CompletedTask;
                            };
                        });
                    }
                }
            }

            // Load-balancing settings come from the LoadBalance section unless this is a child
            // process, whose settings are built from its two URIs below.
            var loadBalanceSection = Configuration.GetSection("LoadBalance");
            var loadBalanceSettings = loadBalanceSection.Get<LoadBalanceSettings>();
            var mainUri = Configuration.GetValue<string>("mainUri");
            var workerUri = Configuration.GetValue<string>("workerUri");
            Log.Debug("mainUri: {mainUri} workerUri: {workerUri}", mainUri, workerUri);

            if (_isChildProcess)
            {
                // mainUri must be an absolute URI here; its host and port name the main node, and
                // workerUri becomes the address this child reports for itself.
                var mainNodeUri = new Uri(mainUri);
                loadBalanceSettings = new LoadBalanceSettings
                {
                    Enabled = true,
                    Role = LoadBalanceSettings.RoleType.Worker,
                    MainNode = new LoadBalanceSettings.Node(mainNodeUri.Host, mainNodeUri.Port, mainUri),
                    RedirectUri = workerUri
                };
                authenticationSettings.Type = AuthenticationType.None;
            }

            // Consumers always receive a settings object: the configured one when enabled,
            // otherwise a default instance, never null.
            services.AddSingleton(loadBalanceSettings is { Enabled: true } ? loadBalanceSettings : new LoadBalanceSettings());

            // All conditions must hold, so a worker-role setting with authentication other than
            // None still runs as a full node; a child process always qualifies because its
            // settings are built enabled with a main node and its mode forced to None.
            _isWorkerNode = loadBalanceSettings != null
                            && authenticationSettings.Type == AuthenticationType.None
                            && loadBalanceSettings.Role == LoadBalanceSettings.RoleType.Worker
                            && loadBalanceSettings.Enabled
                            && loadBalanceSettings.MainNode != null;

            // Only a full node runs database migrations; worker nodes have no database registered
            // at all.
            if (!_isWorkerNode)
            {
                services.AddHostedService<MigrationService>();

                var allowedAddresses = new List<string>();
                Log.Debug("main node CORS addresses: {@allowedAddresses}", allowedAddresses);

                // Origins are compared as whole strings after loopback is allowed, so scheme, host
                // and port must all match exactly for a non-loopback origin.
                services.AddCors(options =>
                {
                    options.AddPolicy("WorkerCorsPolicy",
                        policy =>
                        {
                            //allow GET - all resources are static pages / file streams etc.
                            policy.WithMethods("GET")
                                .SetIsOriginAllowed(origin =>
                                {
                                    if (string.IsNullOrEmpty(origin) || origin == "null")
                                        return false;

                                    if (Uri.TryCreate(origin, UriKind.Absolute, out Uri uri))
                                    {
                                        // accept all loopback addresses
                                        if (uri.IsLoopback)
                                            return true;

                                        // accept addresses of workers, whose main node is this service definitions
                                        if (allowedAddresses.Contains(origin))
                                            return true;
                                    }

                                    return false;
                                })
                                .AllowAnyHeader()
                                .AllowCredentials();
                        });
                });
            }
            else if (loadBalanceSettings?.MainNode != null)
            {
                // Built once at configuration time; an origin is accepted only if it equals one of
                // these trimmed main-node or worker addresses, or is a loopback address.
                var allowedMainHostsAddresses = GetAllowedMainHostsAddresses(loadBalanceSettings);

                services.AddCors(options =>
                {
                    options.AddPolicy("WorkerCorsPolicy",
                        policy =>
                        {
                            //allow GET - all resources are static pages / file streams etc.
                            policy.WithMethods("GET")
                                .SetIsOriginAllowed(origin =>
                                {
                                    if (string.IsNullOrEmpty(origin) || origin == "null")
                                        return false;

                                    if (Uri.TryCreate(origin, UriKind.Absolute, out Uri uri))
                                    {
                                        // accept all loopback addresses
                                        if (uri.IsLoopback)
                                            return true;

                                        // accept addresses of the main node and its workers
                                        if (allowedMainHostsAddresses.Contains(origin))
                                            return true;
                                    }

                                    return false;
                                });
                        });
                });
            }

            // Every hub gets a 256 KB receive limit and at most ten concurrent invocations per
            // client; ProjectHub is raised to 8 MB below because it receives larger payloads.
            services.AddSignalR(hubOptions =>
                {
                    hubOptions.MaximumParallelInvocationsPerClient = 10;
                    hubOptions.MaximumReceiveMessageSize = 256 * 1024;
                })
                .AddHubOptions<ProjectHub>(options =>
                {
                    options.MaximumReceiveMessageSize = 8 * 1024 * 1024;
                })
                .AddNewtonsoftJsonProtocol(options =>
                {
                    foreach (var converter in NewtonsoftConverters.AllConverters)
                    {
                        options.PayloadSerializerSettings.Converters.Add(converter);
                    }

                    options.PayloadSerializerSettings.Converters.Add(new AliasConverter());
                    options.PayloadSerializerSettings.Converters.Add(new AliasDtoConverter());
                })
                .AddJsonProtocol(options =>
                {
                    options.PayloadSerializerOptions.Converters.Add(new JsonStringEnumConverter());
                });

            services.AddControllers().AddJsonOptions(options =>
            {
                options.JsonSerializerOptions.Converters.Add(new JsonStringEnumConverter());
            });

            services.AddIndexerProgressNotifications();
            services.ConfigureLocations(Configuration);
            services.AddDataAccessFacade();
            services.AddSingleton<IAppsettingsWriter, AppSettingsWriter>();
            services.AddSingleton<IStanzaSettingsWriter, StanzaSettingsWriter>();
            services.AddSingleton<IAuthenticationSettingsManager, AuthenticationSettingsManager>();

            // Only a full node registers the database context, user management, API tokens,
            // settings managers and editing services; a worker node gets only the worker settings
            // manager.
            if (!_isWorkerNode)
            {
                Log.Logger.Debug("dbPath: {DatabasePath}", DatabasePath);
                services.AddDbContext<StanzaDbContext>(options => ConfigureDatabase(options));

                services.AddScoped<TtmlImporter>();
                services.AddScoped<IUserManager, UserManager>();
                services.AddScoped<IUserAuthenticator, UserAuthenticator>();
                services.AddScoped<IStanzaPermissionResolver, StanzaPermissionResolver>();
                // A missing ApiTokens section falls back to default token settings instead of
                // null.
                services.AddSingleton(Configuration.GetSection("ApiTokens").Get<ApiTokenSettings>() ?? ApiTokenSettings.Default());
                services.AddScoped<IApiTokenManager, ApiTokenManager>();
                services.AddScoped<IClaimsTransformation, StanzaClaimsTransformation>();
                services.AddSingleton<ILoadBalanceSettingsManager, LoadBalanceMainNodeSettingsManager>();
                services.AddSingleton<IAliasSettingsManager, AliasSettingsManager>();
                services.AddSingleton<IExportLocationsSettingsManager, ExportLocationsSettingsManager>();
                services.AddSingleton<IFontSettingsManager, FontSettingsManager>();
                services.AddSingleton<ISpellingSettingsManager, SpellingSettingsManager>();
                services.AddSingleton<ITtsSettingsManager, TtsSettingsManager>();
                services.AddSingleton<IUserPreferencesSettingsManager, UserPreferencesSettingsManager>();
                services.AddSingleton<IAdminPasswordState, AdminPasswordState>();
                services.AddScoped<IOriginContext, OriginContext>();
                // Scoped lifetime lets mediator handlers take the scoped services registered
                // above, such as the database context.
                services.AddMediator(options => options.ServiceLifetime = ServiceLifetime.Scoped);
                services.AddSingleton<ITimedTextSpeechOperations, TimedTextSpeechOperations>();
                services.AddSingleton<SpellCheck>();
                services.AddSingleton<IFontManager, FontManager>();
                services.AddScoped<IUndoRedoProvider, UndoRedoProvider>();
                services.AddSingleton<IVantageWorkflowSubmit, VantageWorkflowSubmit>();
                services.AddSingleton<IDirectoryIndexerService, DirectoryIndexerService>();
            }
            else
            {
                services.AddSingleton<ILoadBalanceSettingsManager, LoadBalanceWorkerNodeSettingsManager>();
            }

            services.AddSpaStaticFiles(configuration => configuration.RootPath = "wwwroot");

            services.Configure<TtsSettings>(Configuration.GetSection("TtsCredentials"));
            services.Configure<SpeechmaticsSettings>(Configuration.GetSection("Speechmatics"));
            services.Configure<AvidSettings>(Configuration.GetSection("Avid"));
            services.Configure<UserPreferences>(Configuration.GetSection("UserPreferences"));
            services.AddSingleton<IBackupProjects, BackupProjects>();
            services.AddSingleton<ITtmlWrapperProvider, TtmlWrapperProvider>();
            services.Configure<List<ExportLocation>>(Configuration.GetSection("Export"));
            services.Configure<LongRunningOperationsSettings>(Configuration.GetSection("LongRunningOperations"));
            services.Configure<ContainerSettings>(Configuration.GetSection("Container"));
            services.Configure<EncodeSettings>(Configuration.GetSection("Encode"));
            services.Configure<OverlaySettings>(Configuration.GetSection("Overlay"));
            services.Configure<CacheSettings>(Configuration.GetSection("Cache"));
            services.Configure<List<string>>(Configuration.GetSection("Fonts"));
            services.Configure<JwtSettings>(Configuration.GetSection("Jwt"));
            services.Configure<LoadBalanceSettings>(Configuration.GetSection("LoadBalance"));
            services.Configure<Dictionary<string, SurroundChannelMapping>>(Configuration.GetSection("SurroundChannelMappings"));
            services.AddSingleton<SurroundChannelMapper>();

            services.AddSingleton<ILongRunningOperationsNotificator, LongRunningOperationsNotificator>();
            services.AddSingleton<ILongRunningOperationLocalQueue, LongRunningOperationLocalQueue>();
            // ActivatorUtilities supplies the child-process flag as an extra constructor argument
            // while resolving the scheduler's other dependencies from the container.
            services.AddSingleton<ILongRunningOperationsScheduler, LongRunningOperationsScheduler>(provider =>
                ActivatorUtilities.CreateInstance<LongRunningOperationsScheduler>(provider, _isChildProcess));
            services.AddSingleton<ILongRunningOperationsGateway, LongRunningOperationsGateway>();
            services.AddSingleton<ILongRunningOperationsReCreator, LongRunningOperationsReCreator>();

            // One ManagerModelProvider instance is registered and both interfaces resolve to it,
            // so every consumer shares the same state.
            services.AddSingleton<ManagerModelProvider>();
            services.AddSingleton<IManagerModelProviderWithLoadBalancing>(sp => sp.GetRequiredService<ManagerModelProvider>());
            services.AddSingleton<IManagerModelProvider>(sp => sp.GetRequiredService<ManagerModelProvider>());
            services.AddSingleton<ILoadBalanceNodes, LoadBalanceNodes>();
            services.AddSingleton<ILoadBalancingConnector, LoadBalancingConnector>();
            services.AddSingleton<DibProperties>();

            // Bound here and registered as a concrete instance; Configure reads the same section
            // again only to check UseReverseProxy.
            var workersSettings = new WorkersSettings();
            Configuration.GetSection("Workers").Bind(workersSettings);
            services.AddSingleton(workersSettings);

            var speechToTextSettings = new SpeechToTextSettings();
            Configuration.GetSection("SpeechToText").Bind(speechToTextSettings);
            services.AddSingleton(speechToTextSettings);

            // The child-process flag, not the worker-node flag, selects the process manager, so a
            // child gets the worker manager even though it is also a worker node.
            if (_isChildProcess)
            {
                services.AddSingleton<IProcessIsolationManager, WorkerProcessManager>();
            }
            else
            {
                services.AddSingleton<IProcessIsolationManager, NodeProcessManager>();
            }

            services.AddSingleton<NvidiaGpuTelemetryProvider>();
            services.AddSingleton<LongRunningOperationsWorker>();
            // Resolving the hosted service from the singleton makes the host run the same instance
            // that other services receive, instead of a second one.
            services.AddHostedService(serviceProvider => serviceProvider.GetRequiredService<LongRunningOperationsWorker>());
            services.AddSingleton<ILocationAliasesBroadcaster, LocationAliasesBroadcaster>();
            services.AddSingleton<IExportLocationsBroadcaster, ExportLocationsBroadcaster>();
            services.AddSingleton<IUserAuthorizer, UserAuthorizer>();
            services.AddSingleton<IIpAuthentication, IpAuthentication>();
            services.AddSingleton<ISessionManager, SessionManager>();
            services.AddHostedService<SessionWatchersNotifications>();
            services.AddSingleton<ILicenseProvider, LicenseProvider>();
            services.AddSingleton<IHttpContextAccessor, HttpContextAccessor>();
            services.AddSingleton<ISettingsRestartState, SettingsRestartState>();

            services.AddControllersWithViews().AddNewtonsoftJson(options =>
            {
                foreach (var converter in NewtonsoftConverters.AllConverters)
                {
                    options.SerializerSettings.Converters.Add(converter);
                }
            });

            services.AddSwaggerGen(c =>
            {
                c.SwaggerDoc("v1", new OpenApiInfo { Title = "Stanza API", Version = "v1" });
                c.OperationFilter<SwaggerFileOperationFilter>();

                // The Swagger bearer definition and operation filter are added only when an
                // authentication mode is active, so the UI offers to send a token only when one
                // can be checked.
                if (authenticationSettings.Type != AuthenticationType.None)
                {
                    c.AddSecurityDefinition("Bearer", SwaggerBearerSecurityFilter.Definition());
                    c.OperationFilter<SwaggerBearerSecurityFilter>();
                }
            });

            // The same flag is checked in Configure to expose the Prometheus scraping endpoint, so
            // metrics are both collected and served only when it is true.
            if (Configuration.GetValue<bool>("EnableOpenTelemetry"))
            {
                services.AddOpenTelemetry().WithMetrics(ConfigureMetrics);
            }

            // Registers a factory rather than a list: each call reads the current alias settings,
            // so edits apply without a restart, and then appends two hidden aliases that point to
            // the folder of the running assembly.
            services.AddSingleton<Func<List<Alias>>>(sp =>
            {
                var aliasesMonitor = sp.GetRequiredService<IOptionsMonitor<List<AliasWrapper>>>();
                return () =>
                {
                    var aliases = aliasesMonitor.CurrentValue.ConvertAll<Alias>(AliasWrapper.Unwrap);
                    aliases.Add(new PhysicalAlias
                    {
                        Name = "builtin",
                        Path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
                        Hidden = true
                    });
                    aliases.Add(new PhysicalAlias
                    {
                        Name = "builtin2",
                        Path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
                        Hidden = true
                    });
                    return aliases;
                };
            });
        }

        private void ConfigureForwardedHeaders(IApplicationBuilder app, ILogger<Startup> logger)
        {
            // A missing section uses defaults; when disabled, UseForwardedHeaders is never called
            // and the proxy's address and scheme are what the rest of the pipeline sees.
            var settings = Configuration.GetSection("ForwardedHeaders").Get<ForwardedHeadersSettings>()
                           ?? ForwardedHeadersSettings.Default();

            if (!settings.Enabled)
            {
                logger.LogInformation("Forwarded headers: disabled by configuration");
                return;
            }

            // Client address and scheme are always taken from the headers; the host is only when
            // configured, since a forged host could otherwise change generated absolute URLs.
            var headers = ForwardedHeaders.XForwardedFor | ForwardedHeaders.XForwardedProto;
            if (settings.UseForwardedHost)
            {
                headers |= ForwardedHeaders.XForwardedHost;
            }

            var options = new ForwardedHeadersOptions
            {
                ForwardedHeaders = headers,
                ForwardLimit = settings.ForwardLimit
            };

            // Forget the defaults (loopback only), then add loopback explicitly, so that a misconfigured
            // entry cannot lock the local proxy out of the headers it is meant to be allowed to send.
            options.KnownProxies.Clear();
            options.KnownNetworks.Clear();

            // Loopback in both address families is always trusted, so a reverse proxy on the same
            // machine keeps working whatever the configured lists contain.
            options.KnownProxies.Add(System.Net.IPAddress.IPv6Loopback);
            options.KnownProxies.Add(System.Net.IPAddress.Loopback);

            foreach (var entry in settings.KnownProxies ?? new List<string>())
            {
                // Entries are trimmed and parsed one by one; an unparseable entry is logged and
                // skipped rather than stopping startup.
                if (System.Net.IPAddress.TryParse(entry?.Trim(), out var address))
                {
                    options.KnownProxies.Add(address);
                }
                else
                {
                    logger.LogWarning("Forwarded headers: ignoring unparseable KnownProxies entry {entry}", entry);
                }
            }

            foreach (var entry in settings.KnownNetworks ?? new List<string>())
            {
                if (TryParseNetwork(entry, out var network))
                {
                    options.KnownNetworks.Add(network);
                }
                else
                {
                    logger.LogWarning("Forwarded headers: ignoring unparseable KnownNetworks entry {entry}", entry);
                }
            }

            logger.LogInformation(
                "Forwarded headers: {headers}, limit {limit}, {proxies} known proxies, {networks} known networks",
                headers, settings.ForwardLimit, options.KnownProxies.Count, options.KnownNetworks.Count);

            // Added as the first middleware, as Configure requires, so the rewritten address and
            // scheme are in place for HTTPS redirection and authentication.
            app.UseForwardedHeaders(options);
        }

        /// <summary>
        /// Accepts only a single address followed by a slash and a prefix length; for example, an
        /// IPv4 prefix with /24 gives length 24 within 0–32, while /33 fails, as do a missing
        /// slash, a null value or extra slashes.
        /// </summary>
        private static bool TryParseNetwork(string value, out IPNetwork network)
        {
            network = null;

            var parts = value?.Trim().Split('/');
            if (parts == null || parts.Length != 2
                || !System.Net.IPAddress.TryParse(parts[0], out var prefix)
                || !int.TryParse(parts[1], out var length))
            {
                return false;
            }

            // The upper bound depends on the address family: 128 for IPv6, 32 for IPv4.
            var maximum = prefix.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6 ? 128 : 32;
            if (length < 0 || length > maximum)
            {
                return false;
            }

            network = new IPNetwork(prefix, length);
            return true;
        }

        /// <summary>
        /// Compared case-insensitively against an unparsable mode so this removed value gets a
        /// warning and a migration hint rather than an error.
        /// </summary>
        const string RemovedWindowsAuthenticationType = "Windows";

        /// <summary>
        /// An appsettings value of <c>Authentication:Type</c> that is not a known mode must not stop the
        /// service from starting, especially not one that was valid in an earlier release: that would trap
        /// the customer behind a log file telling them to go and fix the settings file, with no way to log
        /// in to Stanza at all. The <c>Windows</c> mode was removed, so it is read as
        /// <see cref="AuthenticationType.BuiltIn"/> rather than refused outright.
        /// </summary>
        private AuthenticationSettings ReadAuthenticationSettings()
        {
            // Read as a string rather than bound to the enum, so an unknown value can be handled
            // here instead of failing configuration binding.
            var configured = Configuration.GetValue<string>("Authentication:Type");

            if (string.IsNullOrWhiteSpace(configured))
            {
                // A missing or blank value uses the default settings.
                return AuthenticationSettings.Default();
            }

            // Parsing ignores case; Enum.TryParse also accepts numeric strings, so a number naming
            // a defined value parses as that mode.
            if (Enum.TryParse<AuthenticationType>(configured, true, out var type))
            {
                return new AuthenticationSettings { Type = type };
            }

            if (string.Equals(configured, RemovedWindowsAuthenticationType, StringComparison.OrdinalIgnoreCase))
            {
                Log.Logger.Warning(
                    "Authentication:Type is '{Configured}', an authentication mode that no longer exists; "
                    + "using {Type}. Run 'StanzaService migrate-settings' to update the settings file.",
                    configured, AuthenticationType.BuiltIn);
            }
            else
            {
                Log.Logger.Error(
                    "Authentication:Type is '{Configured}', which is not a known authentication mode; using {Type}.",
                    configured, AuthenticationType.BuiltIn);
            }

            // Both the removed mode and any unknown value end up as built-in authentication, so an
            // administrator can still sign in.
            return new AuthenticationSettings { Type = AuthenticationType.BuiltIn };
        }

        /// <summary>
        /// Set when a failed sign-in is retried once, so that a persistent failure produces a message
        /// rather than an endless loop of identity provider round trips. A correlation failure looks
        /// exactly like a transient one on first sight, so it cannot be detected any other way.
        /// </summary>
        private const string SignInRetryCookie = "stanza-oidc-retry";

        /// <summary>
        /// A process is a child only when both values are present and non-empty; either one alone
        /// leaves it a normal process.
        /// </summary>
        private bool IsChildProcess()
        {
            var mainUri = Configuration.GetValue<string>("mainUri");
            var workerUri = Configuration.GetValue<string>("workerUri");

            return !string.IsNullOrEmpty(mainUri) && !string.IsNullOrEmpty(workerUri);
        }

        private bool HasHttpsEndpoint()
        {
            return Configuration.GetSection("Kestrel:Endpoints").GetChildren()
                .Select(endpoint => endpoint.GetValue<string>("Url"))
                .Any(url => url != null && url.StartsWith($"{Uri.UriSchemeHttps}://", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Whether the request came from a full page navigation rather than the application itself.
        /// A navigation can be answered with a redirect to the identity provider and shown to the user;
        /// anything else — scripts, stylesheets, or a request for an address — would be shown a page of
        /// raw HTML instead of a response it can handle, so it is refused with 401 instead.
        ///
        /// The <c>Accept</c> header is the fallback for requests that do not carry <c>Sec-Fetch-Mode</c>.
        /// </summary>
        internal static bool IsHtmlNavigationRequest(HttpRequest request)
        {
            // Modern browsers send Sec-Fetch-Mode on every request, and when present it alone
            // decides: a fetch or script request with mode "cors" is refused even if it accepts
            // HTML.
            var fetchMode = request.Headers["Sec-Fetch-Mode"].ToString();
            if (!string.IsNullOrEmpty(fetchMode))
            {
                return string.Equals(fetchMode, "navigate", StringComparison.OrdinalIgnoreCase);
            }

            // Only a GET can be a navigation in the fallback check; a POST with an Accept of
            // text/html still returns false.
            if (HttpMethods.IsGet(request.Method))
            {
                var accept = request.Headers["Accept"].ToString();
                if (accept.Contains("text/html", StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Pages that finish signing in, sign out or report a sign-in error; a session on one of these
        /// is not ended for lacking a Users row.
        /// </summary>
        private static bool IsSessionProvisioningPath(PathString path)
        {
            // StartsWithSegments matches whole segments, so a subpath of one of these pages is
            // also exempt while a path that merely begins with the same letters is not.
            return path.StartsWithSegments(new PathString("/user/oidc-finish-login"), StringComparison.OrdinalIgnoreCase)
                || path.StartsWithSegments(new PathString("/user/logout"), StringComparison.OrdinalIgnoreCase)
                || path.StartsWithSegments(new PathString("/user/logged-out"), StringComparison.OrdinalIgnoreCase)
                || path.StartsWithSegments(new PathString("/user/sign-in-error"), StringComparison.OrdinalIgnoreCase);
        }

        private static bool HasSignInRetryMarker(HttpContext context)
        {
            // Only the cookie's presence matters; its value is never read.
            return context.Request.Cookies.ContainsKey(SignInRetryCookie);
        }

        private static void SetSignInRetryMarker(HttpContext context)
        {
            // SameSite=None is needed because the cookie must survive the cross-site return from
            // the identity provider, and browsers keep such cookies only when Secure and sent over
            // HTTPS; it expires after five minutes, so failures further apart each get one retry.
            context.Response.Cookies.Append(SignInRetryCookie, "1", new CookieOptions
            {
                HttpOnly = true,
                IsEssential = true,
                SameSite = SameSiteMode.None,
                Secure = true,
                Expires = DateTimeOffset.UtcNow.AddMinutes(5)
            });
        }

        private static void ClearSignInRetryMarker(HttpContext context)
        {
            // Deleting only when the request carried the cookie avoids adding a Set-Cookie header
            // to every successful sign-in.
            if (context.Request.Cookies.ContainsKey(SignInRetryCookie))
            {
                context.Response.Cookies.Delete(SignInRetryCookie);
            }
        }

        /// <summary>
        /// Deletes every cookie whose name starts with the given builder's name. Correlation and nonce
        /// cookies carry a suffix after that name, so deleting the exact name would leave them in place.
        /// </summary>
        private static void DeleteCookiesWithPrefix(HttpContext context, CookieBuilder builder)
        {
            // A builder without a name has nothing to match, and an empty prefix would otherwise
            // match and delete every cookie in the request.
            var name = builder.Name;
            if (string.IsNullOrEmpty(name))
            {
                return;
            }

            // The deletion uses the builder's own path and domain, since a browser only removes a
            // cookie when these match the ones it was set with.
            var options = builder.Build(context);
            foreach (var existing in context.Request.Cookies.Keys)
            {
                if (existing.StartsWith(name, StringComparison.Ordinal))
                {
                    context.Response.Cookies.Delete(existing, options);
                }
            }
        }

        // This method gets called by the runtime. Use this method to configure the HTTP request pipeline.
        public void Configure(IApplicationBuilder app, IWebHostEnvironment env, ILogger<Startup> logger,
            ILogger<DibLogger> dibLogger, IServiceProvider serviceProvider,
            ILicenseProvider licenseProvider, 
            IOptionsMonitor<List<ExportLocation>> exportSettings,
            IHostApplicationLifetime lifetime,
            ILoadBalancingConnector loadBalancingConnector,
            LoadBalanceSettings loadBalanceSettings,
            AuthenticationSettings authenticationSettings)
        {      
            // Wait a little while for the license to load, so that we can log some of the initial license state.
            licenseProvider.WaitForLicenseLoad(TimeSpan.FromSeconds(1));

            // The worker-node flag decides the message; a child process counts as a worker node
            // here as well.
            logger.LogInformation(_isWorkerNode
                ? "This node works as Worker. Some Stanza features will be disabled."
                : "This node works as full Stanza instance. All features available.");

            // Must be first, so that the scheme and remote address seen by everything downstream are the
            // client's, not those of the reverse proxy the request arrived through.
            ConfigureForwardedHeaders(app, logger);

            if (Configuration.GetValue<bool>("EnableOpenTelemetry"))
            {
                app.UseOpenTelemetryPrometheusScrapingEndpoint();
            }

            if (env.IsDevelopment())
            {
                app.UseDeveloperExceptionPage();
            }

            // A missing RequireHttps setting defaults to on under OpenID Connect and off
            // otherwise; an explicit value always wins, so RequireHttps false under OpenID Connect
            // only produces the warning below.
            var requireHttpsConfigured = Configuration.GetValue<bool?>("RequireHttps");
            var requireHttpsDefault = authenticationSettings.Type == AuthenticationType.OpenIdConnect;
            var enforceHttps = requireHttpsConfigured ?? requireHttpsDefault;

            if (enforceHttps)
            {
                if (requireHttpsConfigured == null)
                {
                    logger.LogInformation("RequireHttps is not set; OpenID Connect mode implies it.");
                }

                // The check only reads the configured endpoints; redirection is still enabled even
                // when no HTTPS endpoint exists.
                if (!HasHttpsEndpoint())
                {
                    logger.LogWarning("HTTPS is required but no https endpoint is configured in appsettings.webserver.json. Sign-in cannot work until one is. See the Kestrel:Endpoints section.");
                }

                app.UseHsts();
                app.UseHttpsRedirection();
            }
            else if (authenticationSettings.Type == AuthenticationType.OpenIdConnect)
            {
                logger.LogWarning("RequireHttps is explicitly false while authentication is OpenIdConnect. Sign-in will fail over plain HTTP.");
            }

            // Routing runs before CORS and authentication so those middlewares can see which
            // endpoint was selected and its metadata.
            app.UseRouting();

            // A minimum of None leaves each cookie's own SameSite setting in place, so the
            // SameSite=None sign-in cookies are not tightened by the policy.
            app.UseCookiePolicy(new CookiePolicyOptions
            {
                MinimumSameSitePolicy = SameSiteMode.None
            });

            // Applied to every request; on a full node the policy allows loopback and listed
            // worker origins, on a worker node the main-node and worker addresses.
            app.UseCors("WorkerCorsPolicy");

            var authentication = authenticationSettings.Type;
            
            logger.LogInformation("Authentication: {AuthenticationType}", authentication);
            
            if (authentication != AuthenticationType.None)
            {
                if (authentication == AuthenticationType.OpenIdConnect)
                {
                    // Added before authentication so a failed OpenID Connect setup can be shown
                    // with the configured authority.
                    app.UseOpenIdConnectFailurePage(_openIdConnectAuthority);
                }

                app.UseAuthentication();

                // Only in the main node: child processes are spawned by this one and reached through
                // its own routes, and authentication is already switched off for them above.
                if (authentication != AuthenticationType.None && !_isWorkerNode && !_isChildProcess)
                {
                    app.Use(async (ctx, next) =>
                    {
                        var users = ctx.RequestServices.GetRequiredService<IUserAuthenticator>();

                        // A request reaching here has already passed cookie validation or bearer
                        // authentication, so signedIn reflects the scheme chosen by the policy
                        // selector.
                        var signedIn = ctx.User.Identity?.IsAuthenticated ?? false;
                        var provisioning = IsSessionProvisioningPath(ctx.Request.Path);
                        var viaApiToken = ApiTokenDefaults.BearerCredential(ctx.Request) != null;

                        // A signed-in cookie session whose name has no Users row is signed out,
                        // and the request goes on to the next middleware as anonymous. Bearer requests
                        // are exempt, since API tokens are checked by their own scheme. The
                        // sign-in, sign-out and error pages are exempt too, so a federated user
                        // whose row is created on those pages is not thrown out before it exists.
                        if (signedIn && !provisioning && !viaApiToken && !users.BuiltInUserExists(ctx.User.Identity.Name))
                        {
                            Log.Information("Ending the session of {Login}: there is no longer a Users row of that name.", ctx.User.Identity.Name ?? "(unnamed)");

                            try
                            {
                                // A sign-out failure is swallowed so the request can still
                                // continue; the anonymous principal set below is what matters for
                                // the rest of this request.
                                await ctx.SignOutAsync();
                            }
                            catch (Exception)
                            {
                            }

                            // An identity with no authentication type reports IsAuthenticated
                            // false, so authorization and the final challenge middleware treat the
                            // request as anonymous.
                            ctx.User = new ClaimsPrincipal(new ClaimsIdentity());
                        }

                        await next.Invoke();
                    });                    
                }

                // Authorization must come after authentication and after the Users-row check, so
                // it sees the possibly replaced anonymous user.
                app.UseAuthorization();
            }

            if (loadBalanceSettings is {Enabled: true})
            {
                // Runs in the background so Configure can return and the server can start; the
                // connection step waits inside the task until the host reports that it has
                // started.
                Task.Run(async () =>
                {
                    TaskCompletionSource startedSource = new();

                    lifetime.ApplicationStarted.Register(() =>
                    {
                        startedSource.SetResult();
                    });

                    // Server addresses are only known after the application has started, which the
                    // worker path below may need when no RedirectUri is configured.
                    await startedSource.Task.WaitAsync(default(CancellationToken));

                    if (_isWorkerNode)
                    {
                        var redirectUri = loadBalanceSettings.RedirectUri;

                        // A child always has a RedirectUri from its workerUri; a configured worker
                        // without one reports the first address the server is listening on.
                        if (!_isChildProcess && string.IsNullOrEmpty(redirectUri))
                        {
                            //Need to detect the IP/port to get localhost ip myself
                            var serverAddressesFeature = app.ServerFeatures.Get<IServerAddressesFeature>();
                            redirectUri = serverAddressesFeature.Addresses.First();
                            Log.Debug("Assuming worker URI: {uri}", redirectUri);                                
                        }

                        try
                        {
                            // Any failure to reach the main node is logged and rethrown from the
                            // background task, with a specific message when the argument is null.
                            loadBalancingConnector.ConnectWithMainNode(_isChildProcess, redirectUri);
                        }
                        catch (ArgumentNullException)
                        {
                            Log.Error("Cannot find main node. Startup aborted.");
                            throw;
                        }
                        catch (Exception e)
                        {
                            Log.Error("{0} - Startup aborted.", e.Message);
                            throw;
                        }

                    }
                    else
                    {
                        // A main node with load balancing enabled connects out to its configured
                        // workers instead.
                        loadBalancingConnector.ConnectWithWorkers();
                    }

                });
            }

            if (_isWorkerNode == false)
            {
                using var scope = serviceProvider.CreateScope();
                {
                    // The export location named Default decides whether a folder is created from
                    // its path or a default entry is added to the settings.
                    var exportLocations = exportSettings.CurrentValue.FirstOrDefault(exportLocation => exportLocation.Name == "Default");
                    if (exportLocations is {Path: { }} && string.IsNullOrWhiteSpace(exportLocations.Path) == false)
                    {
                        // Create the configured export path unless it is a network share
                        if (exportLocations.Path.StartsWith(@"\\") == false)
                        {
                            try
                            {
                                Directory.CreateDirectory(exportLocations.Path);
                            }
                            catch (Exception ex)
                            {
                                Log.Logger.Error(ex, "Couldn't create export location path {path}: {msg} {trace}", exportLocations.Path, ex.Message, ex.StackTrace);
                            }
                        }
                    }
                    else // create default export location
                    {
                        var exportLocationsManager = scope.ServiceProvider.GetService<IExportLocationsSettingsManager>();
                        // Resolved with GetService, so a missing manager skips adding the default
                        // entry instead of throwing.
                        exportLocationsManager?.AddOrUpdateDefaultExportLocation(Path.Combine(StanzaData.Path, "export"), 50, "{ProjectName}_export");
                    }

                    using var context = scope.ServiceProvider.GetRequiredService<StanzaDbContext>();
                    // Creates the database and its schema only when it does not exist yet; an
                    // existing database is left as it is.
                    context.Database.EnsureCreated();

                    var migrate = Configuration.GetValue<string>("migrate-db");
                    // Setting migrate-db to down rolls migrations back and ends the process with
                    // exit code 0 before the web host serves any request.
                    if (!string.IsNullOrEmpty(migrate) && migrate == "down")
                    {
                        MigrationService.MigrateDown(logger, context);
                        System.Environment.Exit(0);
                    }

                    // WAL mode persists across connections once set on a database.
                    var dbConnection = context.Database.GetDbConnection();
                    dbConnection.Open();
                    using (var pragmaCommand = dbConnection.CreateCommand())
                    {
                        pragmaCommand.CommandText = "PRAGMA journal_mode;";
                        var currentJournalMode = pragmaCommand.ExecuteScalar()?.ToString();
                        // SQLite reports the journal mode in lower case, so "wal" means
                        // write-ahead logging is already on and nothing is written.
                        if (currentJournalMode != "wal")
                        {
                            pragmaCommand.CommandText = "PRAGMA journal_mode=WAL;";
                            pragmaCommand.ExecuteNonQuery();
                        }

                        pragmaCommand.CommandText = "PRAGMA synchronous;";
                        var currentSynchronous = pragmaCommand.ExecuteScalar()?.ToString();
                        // SQLite reports synchronous as a number; 1 is NORMAL, which SQLite
                        // considers safe with WAL while syncing less often than FULL.
                        if (currentSynchronous != "1")
                        {
                            pragmaCommand.CommandText = "PRAGMA synchronous=1;";
                            pragmaCommand.ExecuteNonQuery();
                        }
                    }
                }
            }

            
            // Default files rewrite a folder request to its index page before the SPA static files
            // serve it, so the root path returns index.html.
            app.UseDefaultFiles();
            app.UseSpaStaticFiles();

            if (_isChildProcess)
            {
                // Only a child process initialises the Dib components and routes their logging
                // through the injected logger.
                StartupExtensions.InitDib();
                Obratia.Glimpse.Common.Logger.Initialize(dibLogger);
                DibLogger.SetupDibLogging();
            }

            if (_isChildProcess == false)
            {
                var workers = Configuration.GetSection("Workers");
                var workersSettings = workers.Get<WorkersSettings>();
                if (workersSettings is { UseReverseProxy: true })
                {
                    // A worker node proxies paths under /link and a main node paths under /play;
                    // the match is a plain prefix, so /playlist also goes to the proxy.
                    var url = _isWorkerNode ? "/link" : "/play";

                    // MapWhen starts a separate branch, so a matched request is handled only by
                    // the reverse proxy and never reaches the endpoints, authentication or SPA
                    // below.
                    app.MapWhen(httpContext => httpContext.Request.Path.Value.StartsWith(url),  
                        builder =>
                    {
                        builder.UseMiddleware<ReverseProxyMiddleware>();
                    });
                }
            }

            app.UseEndpoints(endpoints =>
            {
                // A child process maps the Play routes under /play and the Link and Operations
                // routes under /api, plus the manager and export hubs, with no authorization.
                if (_isChildProcess)
                {
                    // Route settings
                    endpoints.MapControllerRoute(
                        name: "Play",
                        pattern: "/play/{controller=Play}");

                    //Route to MapController:
                    endpoints.MapControllerRoute(
                        name: "Link",
                        pattern: "/api/{controller=Link}");

                    endpoints.MapControllerRoute(
                        name: "Operations",
                        pattern: "/api/{controller=Operations}");

                    endpoints.MapHub<ManagerHub>("/hubs/manager");
                    endpoints.MapHub<ExportHub>("/hubs/export");
                }
                else if (_isWorkerNode)
                {
                    endpoints.MapControllerRoute(
                        name: "Play",
                        pattern: "/api/{controller=Play}");

                    //Route to MapController:
                    endpoints.MapControllerRoute(
                        name: "Link",
                        pattern: "/api/{controller=Link}");

                    endpoints.MapControllerRoute(
                        name: "Operations",
                        pattern: "/api/{controller=Operations}");

                    endpoints.MapHub<ManagerHub>("/hubs/manager");
                    endpoints.MapHub<ExportHub>("/hubs/export");
                    endpoints.MapHub<WorkerSettingsHub>("/hubs/settings");

                    // A worker node's own start page redirects the browser to the main node, since
                    // the user interface is served there.
                    var mainNode = loadBalanceSettings.MainNode.RedirectUri;

                    endpoints.MapGet("/index.html", () =>
                    {
                        return Results.Redirect(mainNode);
                    });
                }
                else if (authentication != AuthenticationType.None)
                {
                    // With authentication on, every controller and hub requires an authenticated
                    // user; anonymous calls are challenged, giving 401 or a redirect depending on
                    // IsHtmlNavigationRequest.
                    endpoints.MapControllers().RequireAuthorization();
                    endpoints.MapHub<ProjectHub>("/hubs/projects").RequireAuthorization();
                    endpoints.MapHub<FileBrowserHub>("/hubs/file-browser").RequireAuthorization();
                    endpoints.MapHub<LanguageHub>("/hubs/language").RequireAuthorization();
                    endpoints.MapHub<LicenseHub>("/hubs/license").RequireAuthorization();
                    endpoints.MapHub<SessionsHub>("/hubs/sessions").RequireAuthorization();
                    endpoints.MapHub<SettingsHub>("hubs/settings").RequireAuthorization();
                    endpoints.MapHub<ManagerHub>("/hubs/manager").RequireAuthorization();
                    endpoints.MapHub<UserHub>("/hubs/users").RequireAuthorization();
                    endpoints.MapHub<ExportHub>("/hubs/export").RequireAuthorization();
                }
                else
                {
                    // With authentication off the same controllers and hubs are mapped without any
                    // authorization requirement.
                    endpoints.MapControllers();
                    endpoints.MapHub<ProjectHub>("/hubs/projects");
                    endpoints.MapHub<FileBrowserHub>("/hubs/file-browser");
                    endpoints.MapHub<LanguageHub>("/hubs/language");
                    endpoints.MapHub<LicenseHub>("/hubs/license");
                    endpoints.MapHub<SessionsHub>("/hubs/sessions");
                    endpoints.MapHub<SettingsHub>("/hubs/settings");
                    endpoints.MapHub<ManagerHub>("/hubs/manager");
                    endpoints.MapHub<UserHub>("/hubs/users");
                    endpoints.MapHub<ExportHub>("/hubs/export");
                }
            });

            // Challenges requests that reach this point from users who are not signed in.
            app.Use(async (context, next) =>
            {
                if (authentication != AuthenticationType.None)
                {
                    // Challenges only navigations; other requests are answered with 401 by
                    // CookieAuthenticationOptions.Events so the application never receives an HTML page
                    // where it expected JSON.
                    if (context.User.Identity?.IsAuthenticated == false)
                    {
                        // Uses the default challenge scheme chosen in ConfigureServices, so an
                        // anonymous navigation goes to the identity provider or the login page and
                        // is not served the application shell.
                        await context.ChallengeAsync();
                        return;
                    }
                }

                await next();
            });

            // Swagger comes after the challenge middleware, so with authentication on its pages
            // need a signed-in user.
            app.UseSwagger();
            app.UseSwaggerUI(c =>
            {
                c.SwaggerEndpoint("/swagger/v1/swagger.json", "Stanza API V1");
                c.EnableTryItOutByDefault();
                c.EnablePersistAuthorization();
            });

            // The SPA middleware is last: any request still unhandled receives index.html so
            // client-side routes work on reload.
            app.UseSpa(spa =>
            {
                // To learn more about options for serving an Angular SPA from ASP.NET Core,
                // see https://go.microsoft.com/fwlink/?linkid=864501
                spa.Options.DefaultPageStaticFileOptions = new StaticFileOptions
                {
                    OnPrepareResponse = context =>
                    {
                        // Index page should be EVERY TIME loaded from server
                        if (context.File.Name == "index.html")
                        {
                            // Both headers make the browser fetch index.html every time, so a new
                            // deployment's script references are picked up at once.
                            context.Context.Response.Headers.Append("Cache-Control", "no-cache, no-store");
                            context.Context.Response.Headers.Append("Expires", "-1");
                        }
                    }
                };

                // In development requests are forwarded to the local SPA development server
                // instead of the built files.
                if (env.IsDevelopment())
                {
                    spa.UseProxyToSpaDevelopmentServer("http://localhost:8190");
                }
            });
        }

        /// <summary>
        /// Builds the exact origins a worker accepts: each main and worker RedirectUri without a
        /// trailing slash, since an Origin header never ends with one, plus the same text with http
        /// replaced by https; duplicates are removed.
        /// </summary>
        internal static string[] GetAllowedMainHostsAddresses(LoadBalanceSettings settings)
        {
            var allowedAddresses = new List<string>
            {
                $"{settings.MainNode.RedirectUri}".TrimEnd('/'),
                settings.MainNode.RedirectUri.Replace("http", "https").TrimEnd('/')
            };
        
            // WorkersNodes must not be null here; each worker adds its two entries in the same
            // form as the main node.
            foreach (var worker in settings.WorkersNodes)
            {
                allowedAddresses.Add($"{worker.RedirectUri}".TrimEnd('/'));
                allowedAddresses.Add(worker.RedirectUri.Replace("http", "https").TrimEnd('/'));
            }

            return allowedAddresses.Distinct().ToArray();
        }
    }
}
