/*
 * Publishes GPU load and memory as three observable gauges on its own meter, measured per GPU and
 * tagged with the GPU's index. Each gauge callback calls GetGpus, which runs nvidia-smi and parses
 * its CSV output, so one collection starts the tool once per gauge. The first failure to start the
 * tool or parse its output clears the availability flag. After that, GetGpus returns an empty list
 * for the life of the instance.
 */
using System.Diagnostics;
using System.Diagnostics.Metrics;
using System.Globalization;
using Microsoft.Extensions.Logging;

namespace Obratia.Stanza.Telemetry;

/// <summary>
/// GPU load and memory of the NVIDIA GPUs of this machine, read from nvidia-smi and published as
/// metrics. Without nvidia-smi (no NVIDIA driver) it reports no GPU.
/// </summary>
public class NvidiaGpuTelemetryProvider
{
    public const string MeterName = "Obratia.Stanza.Gpu";

    public record GpuTelemetry(int Index, string Name, double UtilizationPercent, double MemoryUsedMiB, double MemoryTotalMiB);

    private readonly ILogger<NvidiaGpuTelemetryProvider> _logger;
    private readonly Meter _meter = new(MeterName);
    /// <summary>
    /// Cleared on the first failure and never set again, so a missing tool costs one attempt.
    /// </summary>
    private bool _available = true;

    public NvidiaGpuTelemetryProvider(ILogger<NvidiaGpuTelemetryProvider> logger)
    {
        _logger = logger;
        _meter.CreateObservableGauge("gpu.utilization", () => Measure(gpu => gpu.UtilizationPercent), "%");
        _meter.CreateObservableGauge("gpu.memory.used", () => Measure(gpu => gpu.MemoryUsedMiB), "MiB");
        _meter.CreateObservableGauge("gpu.memory.total", () => Measure(gpu => gpu.MemoryTotalMiB), "MiB");
    }

    /// <summary>
    /// Turns each GPU into one measurement of the chosen value, tagged "gpu" with its index; with
    /// no GPUs there are no measurements.
    /// </summary>
    private IEnumerable<Measurement<double>> Measure(Func<GpuTelemetry, double> value) =>
        GetGpus().Select(gpu => new Measurement<double>(value(gpu), new KeyValuePair<string, object?>("gpu", gpu.Index)));

    public IReadOnlyList<GpuTelemetry> GetGpus()
    {
        if (!_available)
        {
            return Array.Empty<GpuTelemetry>();
        }

        try
        {
            var startInfo = new ProcessStartInfo("nvidia-smi",
                "--query-gpu=index,name,utilization.gpu,memory.used,memory.total --format=csv,noheader,nounits")
            {
                RedirectStandardOutput = true,
                UseShellExecute = false
            };
            using var process = Process.Start(startInfo)!;
            // The output is read to its end before waiting, so the tool cannot block on a full
            // pipe.
            var output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            // A line such as "0, Card, 45, 1024, 8192" gives index 0, 45 percent load and 1024 of
            // 8192 MiB used. Lines without exactly five fields, such as a name containing a comma,
            // are skipped.
            return output.Split('\n', StringSplitOptions.RemoveEmptyEntries)
                .Select(line => line.Split(',', StringSplitOptions.TrimEntries))
                .Where(fields => fields.Length == 5)
                .Select(fields => new GpuTelemetry(int.Parse(fields[0], CultureInfo.InvariantCulture), fields[1],
                    double.Parse(fields[2], CultureInfo.InvariantCulture), double.Parse(fields[3], CultureInfo.InvariantCulture),
                    double.Parse(fields[4], CultureInfo.InvariantCulture)))
                .ToArray();
        }
        catch (Exception e)
        {
            // No driver here: not asked again.
            _available = false;
            _logger.LogInformation("No NVIDIA GPU telemetry: {message}", e.Message);
            return Array.Empty<GpuTelemetry>();
        }
    }
}
