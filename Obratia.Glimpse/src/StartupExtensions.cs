/*
 * Registers data-access, location and indexer-progress services on a service collection.
 * ConfigureLocations binds the FileBrowser and LocationAliases configuration sections. It exposes
 * aliases through a factory delegate that reads the monitored options on each call, so each call
 * sees the current bound value. A single LocationProvider instance serves both location
 * interfaces.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Obratia.Glimpse.Caching;
using Obratia.Glimpse.Common;
using Obratia.Glimpse.Core;
using Obratia.Glimpse.Core.DataAccess;
using Obratia.Glimpse.Core.IndexerNotifications;
using Obratia.Glimpse.ExternalStorage;
using Obratia.Glimpse.IndexerNotifications;
using Obratia.Glimpse.Locations;
using Obratia.Glimpse.Locations.Aliases;

using Microsoft.Extensions.Configuration;

namespace Obratia.Glimpse
{
    public static class StartupExtensions
    {
        public static void AddDataAccessFacade(this IServiceCollection services)
        {
            services.AddSingleton<IDataAccessFacade, MemoryCachedDataAccessFacade>();
            services.AddHttpClient();
            services.AddSingleton<SmallChunksCache>();

            services.AddSingleton<HttpLoader>();
            services.AddSingleton<S3Loader>();
            services.AddSingleton<GenericS3Loader>();
            services.AddSingleton<AzureLoader>();
            services.AddSingleton<GoogleCloudLoader>();
        }

        public static void ConfigureLocations(this IServiceCollection services, IConfiguration configuration)
        {
            services.Configure<FileBrowserSettings>(configuration.GetSection("FileBrowser"));

            services.Configure<List<AliasWrapper>>(configuration.GetSection("LocationAliases"));

            services.AddSingleton<Func<List<Alias>>>(sp =>
            {
                var aliasesMonitor = sp.GetRequiredService<IOptionsMonitor<List<AliasWrapper>>>();

                return () =>
                {
                    // ConvertAll builds a new list on every call, so the builtin alias added below
                    // is never stored back into the monitored options.
                    var aliases = aliasesMonitor.CurrentValue
                        .ConvertAll(AliasWrapper.Unwrap);

                    // Appends a hidden physical alias named builtin that points at the executing
                    // assembly's directory; it is added after the configured aliases, so it is
                    // always last in the list.
                    aliases.Add(new PhysicalAlias
                    {
                        Name = "builtin",
                        Path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
                        Hidden = true
                    });

                    return aliases;
                };
            });

            services.AddSingleton<ILocationStatusNotifier, LocationStatusNotifier>();

            // Registered as a concrete singleton so the two interface registrations below forward
            // to this one instance; mapping each interface straight to LocationProvider would
            // create separate instances.
            services.AddSingleton<LocationProvider>();

            services.AddSingleton<ILocationProvider>(sp => sp.GetRequiredService<LocationProvider>());

            services.AddSingleton<IPhysicalPathResolver>(sp => sp.GetRequiredService<LocationProvider>());
        }



        public static void AddIndexerProgressNotifications(this IServiceCollection services)
        {
            services.AddSingleton<IIndexerProgressState, IndexerProgressState>();
            services.AddSingleton<IIndexerProgressNotificationQueue, IndexerProgressNotificationQueue>();
            services.AddHostedService<IndexerProgressNotificationBackgroundService>();
        }

        /// <summary>
        /// Calls three static DibModel methods in the order shown; it does not use the service
        /// collection.
        /// </summary>
        public static void InitDib()
        {
            DibModel.FuzzyLumpkins();
            DibModel.RestrictAccess();
            DibModel.FixDelayLoad();
        }
    }
}
