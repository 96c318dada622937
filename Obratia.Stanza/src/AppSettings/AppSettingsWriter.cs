/*
 * Every call parses the settings file from disk again, so no parsed content is cached. The read,
 * the caller's change and the write-back all happen under one lock, so two updates through this
 * instance cannot interleave and lose a change. Subscribers to SettingsStates are notified only
 * after the lock is released and the file is written.
 */
using System.Reactive.Subjects;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Obratia.Stanza.AppSettingsMigrator;

namespace Obratia.Stanza.AppSettings
{
    /// <summary>
    /// Reads and writes the settings files in the data folder. A key is looked up at the top level of the
    /// settings files, and a new key goes to the general settings file. The configuration reloads the files
    /// on change, so written values reach the options monitors; every written value is also published on
    /// SettingsStates.
    /// </summary>
    public class AppSettingsWriter : IAppsettingsWriter
    {
        private readonly ILogger<AppSettingsWriter> _logger;
        /// <summary>
        /// The lock guards only this instance's calls, while the file helpers below are static and
        /// take no lock of their own.
        /// </summary>
        private readonly object _lock = new();

        public AppSettingsWriter(ILogger<AppSettingsWriter> logger)
        {
            _logger = logger;
        }

        public ISubject<object> SettingsStates { get; } = new Subject<object>();

        /// <summary>
        /// The order decides lookups: FileOf takes the first file that holds the key, so a key
        /// present in both general and locations settings resolves to general settings.
        /// </summary>
        private static IEnumerable<string> Files => new[]
        {
            SettingsFiles.GeneralSettings, SettingsFiles.LocationsSettings, SettingsFiles.SpellingSettings,
            SettingsFiles.GlimSettings
        };

        public T GetFile<T>(string file)
        {
            lock (_lock)
            {
                return Read(file).ToObject<T>(NewtonsoftSettings.NewtonsoftJsonSerializer);
            }
        }

        public T GetKey<T>(string key, T keyDefault)
        {
            lock (_lock)
            {
                var token = Read(FileOf(key))[key];
                return token == null || token.Type == JTokenType.Null
                    ? keyDefault
                    : token.ToObject<T>(NewtonsoftSettings.NewtonsoftJsonSerializer);
            }
        }

        public TR UpdateFile<T, TR>(string file, Func<T, TR> newValueFactory)
        {
            T value;
            TR result;
            lock (_lock)
            {
                value = Read(file).ToObject<T>(NewtonsoftSettings.NewtonsoftJsonSerializer);
                // The factory gets the deserialized object and changes it in place. The object is
                // what gets written back, while the factory's return value only goes back to the
                // caller.
                result = newValueFactory(value);
                Write(file, JObject.FromObject(value, NewtonsoftSettings.NewtonsoftJsonSerializer));
            }

            SettingsStates.OnNext(value);
            return result;
        }

        public TR UpdateKey<T, TR>(string key, Func<T, TR> newValueFactory, T keyDefault = default(T))
        {
            T value;
            TR result;
            lock (_lock)
            {
                var file = FileOf(key);
                var content = Read(file);
                var token = content[key];
                value = token == null || token.Type == JTokenType.Null
                    ? keyDefault
                    : token.ToObject<T>(NewtonsoftSettings.NewtonsoftJsonSerializer);
                result = newValueFactory(value);
                // A null value is stored as an explicit JSON null rather than removing the key, so
                // FileOf keeps finding the key in the same file.
                content[key] = value == null ? JValue.CreateNull() : JToken.FromObject(value, NewtonsoftSettings.NewtonsoftJsonSerializer);
                Write(file, content);
            }

            _logger.LogInformation("Settings key {key} updated", key);
            // A null value is written to the file but not published.
            if (value != null)
            {
                SettingsStates.OnNext(value);
            }

            return result;
        }

        private static string FileOf(string key)
        {
            // Lookups can parse up to four files before falling back to general settings, where a
            // missing key yields the default.
            return Files.FirstOrDefault(file => Read(file).ContainsKey(key)) ?? SettingsFiles.GeneralSettings;
        }

        private static JObject Read(string file)
        {
            // A missing file reads as an empty object, so reads return defaults and the first
            // write creates the file.
            return File.Exists(file) ? JObject.Parse(File.ReadAllText(file)) : new JObject();
        }

        private static void Write(string file, JObject content)
        {
            // Written to a temporary file first, so a reader never sees a half-written file.
            var temporary = file + ".tmp";
            File.WriteAllText(temporary, content.ToString(NewtonsoftSettings.NewtonsoftFormatting));
            File.Move(temporary, file, true);
        }
    }
}
