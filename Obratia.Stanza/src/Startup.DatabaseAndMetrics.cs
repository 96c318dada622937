using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using OpenTelemetry.Metrics;
using Obratia.Stanza.Telemetry;

namespace Obratia.Stanza
{
    public partial class Startup
    {
        /// <summary>
        /// The SQLite database in the data folder; its migrations live in the persistence assembly.
        /// </summary>
        private static void ConfigureDatabase(DbContextOptionsBuilder options)
        {
            options.UseSqlite($"Data Source={DatabasePath}", sqlite => sqlite.MigrationsAssembly(Provider.Sqlite.Assembly));
        }

        /// <summary>
        /// The server's request and connection metrics and the GPU telemetry, scraped by Prometheus.
        /// </summary>
        private static void ConfigureMetrics(MeterProviderBuilder builder)
        {
            builder
                .AddMeter("Microsoft.AspNetCore.Hosting", "Microsoft.AspNetCore.Server.Kestrel", NvidiaGpuTelemetryProvider.MeterName)
                .AddPrometheusExporter();

            if (builder is IDeferredMeterProviderBuilder deferred)
            {
                deferred.Configure((serviceProvider, _) => serviceProvider.GetRequiredService<NvidiaGpuTelemetryProvider>());
            }
        }
    }
}
