using System.Security.Cryptography.X509Certificates;
using System.Text.Json;

namespace Obratia.Stanza.Certificates;

/// <summary>
/// Looks after the certificates Stanza serves on HTTPS and lets them be trusted on the OpenID
/// back channel.
/// <list type="bullet">
/// <item><description>a configured certificate that needs replacing is regenerated for the host
/// names Stanza is reached by — see <see cref="Ensure"/>;</description></item>
/// <item><description>the configured certificates are handed out as additional trust anchors —
/// see <see cref="ConfiguredCertificates"/>.</description></item>
/// </list>
/// </summary>
public static class ServerCertificateMaintenance
{
   /// <summary>
  /// Settings key holding the host names Stanza gives its HTTPS certificate: a single string or
  /// an array of strings. When absent, <see cref="ServerCertificate.LocalHostNames"/> is used.
  /// </summary>
  public const string HostNamesKey = "CertificateHostNames";

  /// <summary>
  /// Checks each HTTPS certificate Stanza is configured with and replaces it when the assessment
  /// asks for it.
  ///
  /// <para>The files are taken from "Kestrel:Endpoints:{name}:Certificate". Relative paths resolve
  /// against the base directory.</para>
  ///
  /// <para>A certificate that cannot be read is left alone and logged.</para>
  /// </summary>
  /// <param name="webServerSettingsFile">Path to WebServerSettings.json. No file, no certificate.</param>
  /// <param name="log">Receives one line per decision. Defaults to nothing.</param>
  /// <param name="now">Reference time. Defaults to the system clock.</param>
  /// <param name="baseDirectory">
  /// Directory relative paths resolve against. Defaults to the application base directory.
  /// </param>
  public static IReadOnlyList<CertificateMaintenanceOutcome> Ensure(
    string webServerSettingsFile,
    Action<string>? log = null,
    DateTimeOffset? now = null,
    string? baseDirectory = null)
  {
    // A no-op logger lets the rest of the method call log without null checks.
    log ??= _ => { };
    var reference = now ?? DateTimeOffset.UtcNow;
    var root = baseDirectory ?? AppContext.BaseDirectory;
    var outcomes = new List<CertificateMaintenanceOutcome>();

    // The JsonDocument rents pooled memory, so it must be disposed. The tuples taken from it are
    // plain strings and outlive it.
    using var settings = ReadSettings(webServerSettingsFile, log);
    if (settings == null)
    {
      return outcomes;
    }

    var configured = ConfiguredHostNames(settings.RootElement);
    var hostNames = configured ?? ServerCertificate.LocalHostNames();
    foreach (var (path, keyPath, password) in HttpsCertificates(settings.RootElement))
    {
      // The flag tells the assessment whether the names came from the settings or from the local
      // fallback, so the same names can be judged differently depending on where they came from.
      outcomes.Add(EnsureOne(Resolve(root, path), Resolve(root, keyPath), password, hostNames, configured is not null, reference, log));
    }

    return outcomes;
  }

  /// <summary>
  /// The HTTPS certificate files named by WebServerSettings.json's Kestrel:Endpoints HTTPS
  /// bindings, with relative paths resolved against the base directory. Only reads the settings.
  /// </summary>
  public static IReadOnlyList<ConfiguredCertificateFile> ConfiguredFiles(
    string webServerSettingsFile,
    string? baseDirectory = null,
    Action<string>? log = null)
  {
    var root = baseDirectory ?? AppContext.BaseDirectory;
    var files = new List<ConfiguredCertificateFile>();

    using var settings = ReadSettings(webServerSettingsFile, log);
    if (settings == null)
    {
      return files;
    }

    foreach (var (path, keyPath, password) in HttpsCertificates(settings.RootElement))
    {
      files.Add(new(Resolve(root, path), Resolve(root, keyPath), password));
    }

    return files;
  }

  /// <summary>
  /// The certificates of <see cref="ConfiguredFiles"/>, public part only, to be trusted on the
  /// OpenID back channel. A certificate that cannot be read is logged and left out rather than
  /// failing the caller.
  /// </summary>
  public static X509Certificate2Collection ConfiguredCertificates(
    string webServerSettingsFile, Action<string>? log = null, string? baseDirectory = null)
  {
    log ??= _ => { };
    var certificates = new X509Certificate2Collection();
    foreach (var file in ConfiguredFiles(webServerSettingsFile, baseDirectory, log))
    {
      try
      {
        // The loaded certificate may hold a private key, so it is disposed once its raw bytes have
        // been copied.
        using var certificate = Load(file.Path, file.KeyPath, file.Password);
        if (certificate == null)
        {
          continue;
        }

        // Copy the public part only: the caller is given the certificate, never Stanza's key.
        certificates.Add(new X509Certificate2(certificate.RawData));
      }
      catch (Exception exception)
      {
        log($"Stanza's own certificate at {file.Path} could not be read ({exception.Message}); " +
            "it will not be trusted on the OpenID back channel.");
      }
    }

    return certificates;
  }

  static JsonDocument? ReadSettings(string webServerSettingsFile, Action<string>? log)
  {
    if (string.IsNullOrWhiteSpace(webServerSettingsFile) || !File.Exists(webServerSettingsFile))
    {
      // No file, no certificate.
      return null;
    }

    try
    {
      // Comments and trailing commas are accepted so that hand-edited settings files still parse.
      // Any other parse or IO failure is logged and treated as having no settings.
      return JsonDocument.Parse(File.ReadAllText(webServerSettingsFile), Lenient);
    }
    catch (Exception exception)
    {
      log?.Invoke($"Certificate check skipped: {webServerSettingsFile} could not be read ({exception.Message}).");
      return null;
    }
  }

  static CertificateMaintenanceOutcome EnsureOne(
    string path, string keyPath, string password, IReadOnlyCollection<string> hostNames, bool hostNamesConfigured, DateTimeOffset now, Action<string> log)
  {
    X509Certificate2? certificate = null;
    try
    {
      certificate = Load(path, keyPath, password);
    }
    catch (Exception exception)
    {
      var message = $"The certificate at {path} could not be read ({exception.Message}); leaving it alone.";
      log(message);
      // A file that exists but cannot be read is reported as NotOurs, so it is never overwritten.
      // Only a file that is missing or assessed as ours can be regenerated.
      return new(path, new(CertificateHealth.NotOurs, message), Regenerated: false, message);
    }

    using (certificate)
    {
      var assessment = ServerCertificate.Assess(certificate, hostNames, now, hostNamesConfigured);
      if (!assessment.ShouldRegenerate)
      {
        log($"Certificate {path}: {assessment.Reason}");
        return new(path, assessment, Regenerated: false, assessment.Reason);
      }

      try
      {
        // Replacing is true only when a certificate was actually loaded, so a missing file is
        // written fresh and there are no old files to move aside.
        var message = Regenerate(path, keyPath, password, hostNames, now, certificate != null, log);
        return new(path, assessment, Regenerated: true, message);
      }
      catch (Exception exception)
      {
        var message = $"Could not replace the certificate at {path}: {exception.Message}";
        log(message);
        return new(path, assessment, Regenerated: false, message);
      }
    }
  }

  static string Regenerate(
    string path, string keyPath, string password, IReadOnlyCollection<string> hostNames, DateTimeOffset now, bool replacing, Action<string> log)
  {
    // Covers every advertised host name.
    var replacement = ServerCertificate.Create(hostNames, now);

    try
    {
      // Directory.CreateDirectory does not throw when the directory already exists.
      var directory = Path.GetDirectoryName(path);
      // A bare file name has no directory part, and the file then lands in the current directory.
      if (!string.IsNullOrEmpty(directory))
      {
        Directory.CreateDirectory(directory);
      }

      // The previous files are moved aside, never deleted.
      if (replacing)
      {
        foreach (var existing in new[] { path, keyPath }.Where(f => !string.IsNullOrEmpty(f) && File.Exists(f)))
        {
          // The suffix has one-second resolution, so two replacements within the same second reuse
          // the name and overwrite: true lets the later move replace the earlier backup. For
          // example, "site.pfx" becomes "site.pfx.replaced-" followed by the fourteen-digit
          // timestamp.
          var kept = $"{existing}.replaced-{now:yyyyMMddHHmmss}";
          File.Move(existing, kept, overwrite: true);
          log("Kept the previous certificate as " + kept);
        }
      }

      if (IsPem(path))
      {
        File.WriteAllText(path, replacement.ExportCertificatePem());
        if (!string.IsNullOrEmpty(keyPath))
        {
          // For PEM, the private key is written only when a KeyPath is configured. The key goes in
          // PKCS#8 form, so it pairs with CreateFromPemFile on the next load.
          using var key = replacement.GetRSAPrivateKey()!;
          File.WriteAllText(keyPath, key.ExportPkcs8PrivateKeyPem());
        }
      }
      else
      {
        // A null password becomes an empty one, so the PFX is always exported with some password
        // value and Load can open it again with the same setting.
        File.WriteAllBytes(path, replacement.Export(X509ContentType.Pfx, password ?? string.Empty));
      }

      var message = $"Wrote a new self-signed certificate to {path} for {string.Join(", ", hostNames)}, " +
                    $"valid until {replacement.NotAfter:yyyy-MM-dd}.";
      log(message);
      return message;
    }
    finally
    {
      // The generated certificate holds a private key and is disposed whether or not writing
      // succeeded.
      replacement?.Dispose();
    }
  }

  static X509Certificate2? Load(string path, string keyPath, string password)
  {
    if (string.IsNullOrEmpty(path) || !File.Exists(path))
    {
      return null;
    }

    if (IsPem(path))
    {
      // The key may sit in a separate file; without one only the public certificate is loaded.
      if (!string.IsNullOrEmpty(keyPath) && File.Exists(keyPath))
      {
        return X509Certificate2.CreateFromPemFile(path, keyPath);
      }

      // Without a key file, a PEM certificate still loads, but without a private key, so the
      // assessment sees only the public part.
      return new X509Certificate2(path);
    }

    try
    {
      // Load without persisting the key; fall back to the default flags.
      return new X509Certificate2(path, password, X509KeyStorageFlags.EphemeralKeySet);
    }
    catch (Exception)
    {
      // The second attempt uses the default storage flags, and any exception it raises goes to the
      // caller's catch.
      return new X509Certificate2(path, password);
    }
  }

  static IEnumerable<(string path, string keyPath, string? password)> HttpsCertificates(JsonElement root)
  {
    if (!root.TryGetProperty("Kestrel", out var kestrel) || !kestrel.TryGetProperty("Endpoints", out var endpoints))
    {
      yield break;
    }

    if (endpoints.ValueKind != JsonValueKind.Object)
    {
      yield break;
    }

    foreach (var endpoint in endpoints.EnumerateObject())
    {
      if (endpoint.Value.ValueKind != JsonValueKind.Object || !endpoint.Value.TryGetProperty("Certificate", out var certificate))
      {
        continue;
      }

      if (certificate.ValueKind != JsonValueKind.Object)
      {
        continue;
      }

      // An endpoint with a non-HTTPS URL is skipped.
      var url = Text(endpoint.Value, "Url");
      // An endpoint with no Url at all is still treated as HTTPS. Only an explicit non-https
      // scheme excludes it.
      if (url != null && !url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
      {
        continue;
      }

      if (Text(certificate, "Path") is { } path && !string.IsNullOrWhiteSpace(path))
      {
        yield return (path, Text(certificate, "KeyPath"), Text(certificate, "Password"));
      }
    }
  }

  /// <summary>
  /// The names Stanza is reached by, if its settings answer for them — or <c>null</c> when they do
  /// not, which leaves the certificate on <see cref="ServerCertificate.LocalHostNames"/>.
  /// </summary>
  static IReadOnlyCollection<string>? ConfiguredHostNames(JsonElement root)
  {
    if (!root.TryGetProperty(HostNamesKey, out var element))
    {
      return null;
    }

    if (element.ValueKind == JsonValueKind.String)
    {
      var single = element.GetString();
      // A blank single name counts as not configured and falls back to the local host names rather
      // than producing a certificate with an empty name.
      return string.IsNullOrWhiteSpace(single) ? null : [single];
    }

    if (element.ValueKind != JsonValueKind.Array)
    {
      return null;
    }

    var names = element.EnumerateArray()
      .Where(value => value.ValueKind == JsonValueKind.String)
      .Select(value => value.GetString()!)
      .Where(value => !string.IsNullOrWhiteSpace(value))
      .ToArray();
    // Non-string and blank entries are dropped. If none remain, the result is null, which is the
    // same as the key being absent.
    return names.Length == 0 ? null : names;
  }

  static string? Text(JsonElement element, string name)
  {
    return element.TryGetProperty(name, out var value) && value.ValueKind == JsonValueKind.String ? value.GetString() : null;
  }

  static bool IsPem(string path)
  {
    // Both .pem and .crt count as PEM. Every other extension is read and written as PKCS#12.
    return path != null && (path.EndsWith(".pem", StringComparison.OrdinalIgnoreCase) || path.EndsWith(".crt", StringComparison.OrdinalIgnoreCase));
  }

  static string Resolve(string root, string path)
  {
    // Rooted or blank paths are returned unchanged. With root "/app", "certs/site.pem" becomes
    // "/app/certs/site.pem", and "../x.pfx" is normalised to "/x.pfx".
    return !string.IsNullOrWhiteSpace(path) && !Path.IsPathRooted(path) ? Path.GetFullPath(Path.Combine(root, path)) : path;
  }

  static readonly JsonDocumentOptions Lenient = new() { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true };
}

/// <summary>
/// One HTTPS certificate file the certificate configuration names.
/// <see cref="ServerCertificateMaintenance.ConfiguredCertificates"/> reads each as a trust anchor
/// on the OpenID back channel.
/// </summary>
public sealed record ConfiguredCertificateFile(string Path, string KeyPath, string Password);

/// <summary>
/// What Stanza found on one of its own certificate files and did about it.
/// </summary>
public sealed record CertificateMaintenanceOutcome(
  string Path,
  CertificateAssessment Assessment,
  bool Regenerated,
  string Message);
