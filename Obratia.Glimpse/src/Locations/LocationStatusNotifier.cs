/*
 * Fans location status updates out to SignalR clients and retries offline locations in the
 * background. All updates enter one synchronized subject that feeds two pipelines, each split into
 * per-path groups that close after eight hours. The notifier pipeline sends each status change to
 * the SignalR group named after the physical path. The retry pipeline samples offline statuses
 * every two minutes, tests the alias connection, and feeds the outcome back through
 * UpdateLocationStatus. Both subscriptions start in the constructor, and Dispose ends them before
 * disposing the subject.
 */
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.Logging;
using Obratia.Glimpse.Core;
using Obratia.Glimpse.SignalR;

namespace Obratia.Glimpse.Locations {
    public sealed class LocationStatusNotifier : IDisposable, ILocationStatusNotifier {
        /// <summary>
        /// Serves as both the sampling period for retries and the timeout, 120 seconds, passed to
        /// TestAliasConnection.
        /// </summary>
        private static readonly TimeSpan RetryDelay = TimeSpan.FromMinutes(2);
        /// <summary>
        /// When a path's group closes, its next status opens a new group. DistinctUntilChanged then
        /// starts over, so a repeated status is sent again.
        /// </summary>
        private static readonly TimeSpan GroupLifeDuration = TimeSpan.FromHours(8);

        private readonly Subject<LocationStatus> _statusesSubject = new();
        private readonly ISubject<LocationStatus> _statuses;
        private readonly IHubContext<FileBrowserHub, IFileBrowserClient> _fileBrowserContext;
        private readonly ILocationProvider _locationProvider;
        private readonly ILogger<LocationStatusNotifier> _logger;
        private readonly IDisposable _retries;
        private readonly IDisposable _notifications;

        public LocationStatusNotifier(
            IHubContext<FileBrowserHub, IFileBrowserClient> fileBrowserContext,
            ILocationProvider locationProvider,
            ILogger<LocationStatusNotifier> logger) {
            _fileBrowserContext = fileBrowserContext;
            _locationProvider = locationProvider;
            _logger = logger;
            // Serializes concurrent OnNext calls and runs the subscribers on the task pool, so
            // callers of UpdateLocationStatus do not run the SignalR sends themselves.
            _statuses = Subject.Synchronize(_statusesSubject, TaskPoolScheduler.Default);
            _retries = GetRetries();
            _notifications = GetNotifier();
        }

        private IDisposable GetNotifier() {
            // Check for status updates for location grouped by physical path.
            return _statuses.GroupByUntil(
                    status => status.PhysicalPath,
                    _ => Observable.Timer(GroupLifeDuration)
                )
                .SelectMany(SendStatusUpdates)
                .Subscribe();
        }

        /// <summary>
        /// Concat sends one update at a time per path, while SelectMany lets different paths
        /// proceed in parallel. A failed send is logged and dropped without ending the group.
        /// </summary>
        private IObservable<Unit> SendStatusUpdates(IObservable<LocationStatus> statuses) {
            return statuses.DistinctUntilChanged()
                .Select(
                    status => Observable.FromAsync(() => _fileBrowserContext.Clients.Group(status.PhysicalPath)
                                .LocationStatusUpdate(status))
                        .Catch<Unit, Exception>(ex => {
                            NotificationsErrors.LogSendException(_logger, ex, "LocationStatusUpdate", status);
                            return Observable.Empty<Unit>();
                        })
                ).Concat();
        }

        private IDisposable GetRetries() {
            // Check for offline locations grouped by physical path.
            // Connection state will be tested regularly with a timeout to limit the number of new connection attempts.
            return _statuses
                .Where(status => !status.IsOnline)
                .GroupByUntil(
                    status => status.PhysicalPath,
                    _ => Observable.Timer(GroupLifeDuration)
                )
                .SelectMany(RetryConnection)
                .Subscribe(resultStatus => {
                    var (result, status) = resultStatus;
                    // A Failure result pushes the same offline status again, so the next sampling
                    // window retries it. Any other result pushes an online status, which the retry
                    // filter ignores.
                    UpdateLocationStatus(result is
                        {
                            ResultKind: ResultKind.Failure
                        }
                        ? status
                        : new LocationStatus(status.PhysicalPath, true));
                });
        }

        private IObservable<(CommandResult Result, LocationStatus Status)> RetryConnection(
            IObservable<LocationStatus> statuses) {
            // Sample emits only if a new status arrived in the last two minutes, so each path is
            // tested at most once per period. An exception from the test ends that attempt without
            // pushing a status, so retries for the path stop until another offline status arrives.
            return statuses
                .Sample(RetryDelay)
                .Where(status => status != null)
                .Select(
                    status => Observable.FromAsync(
                            async () => {
                                // Looks up by the first segment of the physical path with "::"
                                // removed. alias is null when nothing matches.
                                _locationProvider.TryGetAlias(status.PhysicalPath, out var alias);
                                var result =
                                    await FileBrowserHub.TestAliasConnection(alias, (int)RetryDelay.TotalSeconds);
                                return (result, status);
                            })
                        .Catch<(CommandResult Result, LocationStatus Status), Exception>(
                            _ => Observable.Empty<(CommandResult Result, LocationStatus Status)>())
                ).Concat();
        }

        public void UpdateLocationStatus(LocationStatus locationStatus) {
            _statuses.OnNext(locationStatus);
        }

        public void UpdateLocationStatus(string physicalPath, bool isOnline) {
            UpdateLocationStatus(new LocationStatus(physicalPath, isOnline));
        }

        /// <summary>
        /// Ends both subscriptions before disposing the subject they read from.
        /// </summary>
        public void Dispose() {
            _notifications.Dispose();
            _retries.Dispose();
            _statusesSubject.Dispose();
        }
    }
}
