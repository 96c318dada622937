/*
 * Serves as the process entry point. System.CommandLine parses the data path and an optional
 * migrate-settings subcommand, while the root handler prepares the data directory and then builds
 * and runs the generic web host. Passing --workerUri in the raw arguments makes this process a
 * worker. A worker skips the certificate check and the web server settings file, and Kestrel
 * listens on the port of that URI. Host configuration comes from JSON settings files in a fixed
 * order, followed by the command line.
 */
using System.Text.Json;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Server.Kestrel.Core;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;
using System;
using System.CommandLine;
using System.CommandLine.Invocation;
using System.IO;
using System.Threading.Tasks;
using Serilog;

using Obratia.Stanza.AppSettingsMigrator;
using Obratia.Stanza.Certificates;
using Obratia.Stanza.Persistence.Migrations;

namespace Obratia.Stanza;

public class StanzaProgram
{
    public static async Task<int> Main(string[] args)
    {
        // The default value factory runs at parse time, so it takes whatever StanzaData.Path holds
        // before the handler overwrites it.
        Option<string> dataPath = new("--data-path", () => StanzaData.Path, "Path where Stanza stores internal data");

        var migrateCommand = new Command("migrate-settings", "Migrate Stanza setting files") { dataPath };

        migrateCommand.SetHandler(MigrateSettings, dataPath);

        Option<string> migrateDb = new("--migrate-db", "Migrate database");

        var rootCommand = new RootCommand("") { dataPath, migrateCommand, migrateDb };

        rootCommand.Description = "Obratia Stanza";

        // Don't complain about --urls switch, which at this point is still
        // consumed by ASP.Net / Kestrel host builder.
        rootCommand.TreatUnmatchedTokensAsErrors = false;

        string workerUri = null;

        if (Array.IndexOf(args, "--workerUri") is int v && v > -1 && v + 1 < args.Length)
        {
            workerUri = args[v + 1];
        }

        rootCommand.SetHandler(async dataPath =>
            {
                StanzaData.Path = Path.GetFullPath(dataPath);
                Directory.CreateDirectory(StanzaData.Path);
                // If the general settings file is missing from the data directory, the settings
                // are migrated before the host reads any configuration.
                if (!File.Exists(Path.Combine(StanzaData.Path, SettingsFiles.GeneralSettings)))
                {
                    MigrateSettings(StanzaData.Path);
                }

                // Only a main node, with no worker URI, runs the certificate check.
                if (workerUri == null)
                {
                    EnsureServerCertificate();
                }

                try
                {
                    // All the raw arguments reach the host builder, so it also sees switches the
                    // command parser ignored, such as --urls.
                    await CreateHostBuilder(args, workerUri).Build().RunAsync();
                }
                catch (Exception ex)
                {
                    Log.Fatal(ex, "Stanza failed to start");
                    Console.Error.WriteLine($"Stanza failed to start: {ex}");
                    // The exception is rethrown after logging; the finally block still flushes
                    // Serilog so the fatal event is written.
                    throw;
                }
                finally
                {
                    Log.CloseAndFlush();
                }
            },
            dataPath);

        var exitCode = await rootCommand.InvokeAsync(args);

        return exitCode;
    }

    /// <summary>
    /// Any exception is caught and printed, so startup continues after a failed check.
    /// </summary>
    static void EnsureServerCertificate()
    {
        // Run a maintenance check now (test, then renew / rotate when close).
        // Non-fatal: a failure (e.g. offline) must not block the server from starting; the next run
        // retries.
        try
        {
            var settingsFile = SettingsFiles.WebServerSettings;
            ServerCertificateMaintenance.Ensure(settingsFile, m => Console.WriteLine("[certificate] " + m));
        }
        catch (Exception e)
        {
            Console.WriteLine("[certificate] check failed: " + e.Message);
        }
    }

    /// <summary>
    /// Resolves the data path to a full path and creates the directory, as the root handler does,
    /// so the migrate-settings command works alone too.
    /// </summary>
    static void MigrateSettings(string dataPath)
    {
        StanzaData.Path = Path.GetFullPath(dataPath);
        Directory.CreateDirectory(StanzaData.Path);

        AppSettingsMigrator.AppSettingsMigrator.Migrate();
    }

    /// <summary>
    /// Configuration sources are layered in the order they are added, and a later source overrides
    /// keys of an earlier one. The defaults beside the executable come first and command-line
    /// arguments last.
    /// </summary>
    public static IHostBuilder CreateHostBuilder(string[] args, string workerUri) =>
        Host.CreateDefaultBuilder(args)
            .ConfigureAppConfiguration(configurationBuilder =>
            {
                AddAppSettingsFile(Path.Combine(AppContext.BaseDirectory, "Obratia.Stanza.defaults.json"), configurationBuilder);
                AddAppSettingsFile(SettingsFiles.GeneralSettings, configurationBuilder);
                AddAppSettingsFile(SettingsFiles.GlimSettings, configurationBuilder);
                AddAppSettingsFile(SettingsFiles.LocationsSettings, configurationBuilder);
                if (workerUri == null)
                {
                    AddAppSettingsFile(SettingsFiles.WebServerSettings, configurationBuilder);
                }
                AddAppSettingsFile(SettingsFiles.SpellingSettings, configurationBuilder);
                configurationBuilder.AddCommandLine(args);
            })
            .UseSerilog()
            .UseWindowsService()
            .ConfigureWebHostDefaults(
                webBuilder =>
                {
                    webBuilder
                        .UseStartup<Startup>()
                        .ConfigureKestrel(options =>
                        {
                            // Fixes the HTTP ERROR 431 : Request Header Fields Too Large
                            options.Limits.MaxRequestHeadersTotalSize = 1048576; // 1MB
                        });

                    if (workerUri != null)
                    {
                        try
                        {
                            var workerUrl = new Uri(workerUri);

                            webBuilder.ConfigureKestrel(serverOptions =>
                            {
                                if (workerUrl.IsLoopback) {
                                    // Explicitly listen on localhost only
                                    serverOptions.ListenLocalhost(workerUrl.Port);
                                } else {
                                    // Default - listen on all available adapters
                                    serverOptions.ListenAnyIP(workerUrl.Port);
                                }
                            });
                        }
                        catch (Exception)
                        {
                            // Nothing to do - use default
                        }
                    }
                });

    /// <summary>
    /// A missing file is skipped. A file that fails to parse stops host building with the parse
    /// exception. A valid file is added as optional and reloads on change.
    /// </summary>
    static void AddAppSettingsFile(string file, IConfigurationBuilder configurationBuilder)
    {
        if (File.Exists(file))
        {
            Console.WriteLine("Adding appsettings file: " + file);
            if (IsValidJson(file, out Exception e))
            {
                configurationBuilder.AddJsonFile(file, true, true);
            }
            else
            {
                throw e;
            }
        }
    }

    /// <summary>
    /// The JSON is parsed to an object with comments skipped and trailing commas allowed, and only
    /// to see whether it is valid. A missing file counts as valid.
    /// </summary>
    static bool IsValidJson(string jsonPath, out Exception exception)
    {
        try
        {
            if (File.Exists(jsonPath))
            {
                JsonSerializer.Deserialize(
                    File.ReadAllText(jsonPath),
                    typeof(object),
                    new JsonSerializerOptions
                {
                    ReadCommentHandling = JsonCommentHandling.Skip,
                    AllowTrailingCommas = true
                });

            }
            else
            {
                Console.WriteLine($"File '{jsonPath}' does not exist");
            }
            exception = null;
            return true;
        }
        catch (Exception e)
        {
            exception = e;
            return false;
        }
    }
}

public record Provider(string Name, string Assembly)
{
    /// <summary>
    /// The provider's name is "Sqlite", and its assembly is the one that holds Marker.
    /// </summary>
    public static Provider Sqlite = new(nameof(Sqlite), typeof(Marker).Assembly.GetName().Name);
}
