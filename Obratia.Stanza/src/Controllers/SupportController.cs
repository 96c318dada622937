/*
 * Exposes support endpoints under /api/support: a zipped bundle of diagnostic files, a
 * one-megabyte random download, and a read and write view of the caption segmentation switch and
 * the STT result capture path. The bundle and both caption-segmenter actions first pass
 * IsConnectionAuthenticated, which uses IsGlimWorker to choose between two checks: localhost-only
 * on a load-balanced worker, and the DownloadApplicationLogsAndConfig permission otherwise. The
 * bundle copies files into a timestamped temp directory, zips it, deletes the directory and
 * streams the zip back. The caption settings are static members of other classes, so a change made
 * here applies to the whole process and not just to one request.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Obratia.Stanza.Authentication;
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Configuration;
using Obratia.Stanza.Settings;
using Microsoft.VisualBasic;

namespace Obratia.Stanza.Controllers
{
    [Route("/api/support")]
    public class SupportController : Controller
    {
        private readonly IConfiguration _configuration;
        private readonly IServiceProvider _serviceProvider;
        /// <summary>
        /// FileInfo.Extension includes the leading dot and the match is exact, so "notes.txt" and
        /// "a.b.json" are copied but "NOTES.TXT" or "app.log" are not.
        /// </summary>
        private readonly string[] _fileExtensionsToCopy = new string[]  { ".txt", ".json" };

        public SupportController(IConfiguration configuration,
            IServiceProvider serviceProvider)
        {
            _configuration = configuration;
            _serviceProvider = serviceProvider;
        }


        /// <summary>
        /// Returns the diagnostic bundle as application/zip, or 403 when IsConnectionAuthenticated
        /// refuses the caller.
        /// </summary>
        [HttpGet("logs-and-config")]
        public ActionResult GetLogsAndConfig()
        {
            if (!IsConnectionAuthenticated())
            {
                return StatusCode(StatusCodes.Status403Forbidden);
            }

            var appDataFolderPath = AppSettingsMigrator.StanzaData.Path;

            // The "s" format gives a yyyy-MM-ddTHH:mm:ss stamp; the colons are stripped because
            // they are not allowed in Windows file names, leaving a name that is still sortable by
            // time.
            string topFolderName = $"Obratia-Stanza-logs-{DateTime.UtcNow:s}".Replace(":","");
            string zipFileName = topFolderName+".zip";
            var tempDirName = Path.Combine(Path.GetTempPath(), topFolderName);
            var tempZipName = Path.Combine(Path.GetTempPath(), zipFileName);
            // Throws DirectoryNotFoundException before anything is written if the data folder is
            // absent; otherwise it also creates the temp directory that the macOS copies below
            // rely on.
            CopyFilesWithSpecificExtensionsToDirectory(appDataFolderPath, tempDirName);
            // On macOS the service log files and the installer script traces are added to the same
            // folder, so they end up in the same zip.
            if(System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.OSX))
            {
                var logsDirectory = new DirectoryInfo(Path.Combine("/var/log"));
                if (logsDirectory.Exists)
                {
                    // Only the top level of /var/log is scanned, and a file is included only if
                    // its name begins with the service prefix.
                    IEnumerable<FileInfo> matches = from file in logsDirectory.EnumerateFiles()
                        where file.Name.StartsWith("net.obratia.stanza")
                        select file;
                    foreach (FileInfo file in matches)
                    {
                        string dest = Path.Combine(tempDirName, file.Name);
                        file.CopyTo(dest);
                    }
                }

                // The installer traces are optional and are copied only when present, so an
                // installation without them still produces a bundle.
                if(System.IO.File.Exists("/tmp/stanza.preinstall"))
                {
                    System.IO.File.Copy("/tmp/stanza.preinstall", Path.Combine(tempDirName, "stanza.preinstall"));
                }
                if(System.IO.File.Exists("/tmp/stanza.postinstall"))
                {
                    System.IO.File.Copy("/tmp/stanza.postinstall", Path.Combine(tempDirName, "stanza.postinstall"));
                }
            }
            ZipFile.CreateFromDirectory(tempDirName, tempZipName);
            // The loose copies are deleted recursively once the zip holds them; only the zip file
            // is left in the temp folder.
            Directory.Delete(tempDirName, true);
            // The open stream is handed to the FileStreamResult, which disposes it after the
            // response body has been written.
            var file1 = System.IO.File.Open(tempZipName, FileMode.Open);
            return File(file1, "application/zip", zipFileName);
        }

        /// <summary>
        /// The check depends on the node's role: a worker that runs without user authentication
        /// accepts only local requests, and any other node requires the current user to hold the
        /// DownloadApplicationLogsAndConfig action, including for the caption-segmenter endpoints.
        /// </summary>
        private bool IsConnectionAuthenticated()
        {
            var scope = _serviceProvider.CreateScope();
            if(IsGlimWorker())
            {
                //Subscription from Glim worker node , only allow local host requests
                var ipValidator = scope.ServiceProvider.GetService<IIpAuthentication>();
                if(ipValidator != null)
                {
                    if(!ipValidator.IsRequestLocalHost(HttpContext))
                    {
                        return false;
                    }
                }
            }
            else
            {
                // Internal user request, only allow authenticated user
                var auth = scope.ServiceProvider.GetService<IUserAuthenticator>();
                if(auth != null)
                {
                    if(!auth.CanPerformAction(ActionType.DownloadApplicationLogsAndConfig))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        

        /// <summary>
        /// Copies only the top-level files of the source whose extension is listed in
        /// _fileExtensionsToCopy; subfolders are not walked.
        /// </summary>
        private void CopyFilesWithSpecificExtensionsToDirectory(string sourceDirName, string destDirName)
        {
            var sourceDirectory = new DirectoryInfo(sourceDirName);

            if (!sourceDirectory.Exists)
            {
                throw new DirectoryNotFoundException(
                    "Source directory does not exist or could not be found: "
                    + sourceDirName);
            }

            // CreateDirectory does nothing when the folder already exists, and it creates any
            // missing parent folders.
            Directory.CreateDirectory(destDirName);

            IEnumerable<FileInfo> matches = from file in sourceDirectory.EnumerateFiles()
                where _fileExtensionsToCopy.Contains(file.Extension)
                select file;
            foreach (FileInfo file in matches)
            {
                string dest = Path.Combine(destDirName, file.Name);
                file.CopyTo(dest);
            }

        }

        /// <summary>
        /// True only when all of these hold: both configuration sections bind, authentication type
        /// is None, and load balancing is enabled with the Worker role and a MainNode set. The
        /// sections are read again on each call, so configuration reloads are picked up.
        /// </summary>
        private bool IsGlimWorker()
        {
             //If Stanza is in load balance and a worker, then disable UI
            var loadBalanceSettings = _configuration.GetSection("LoadBalance").Get<LoadBalanceSettings>();
            
            var authSettings = _configuration.GetSection("Authentication").Get<AuthenticationSettings>();

            return (loadBalanceSettings != null && authSettings != null && authSettings.Type == AuthenticationType.None &&
                loadBalanceSettings.Role == LoadBalanceSettings.RoleType.Worker && loadBalanceSettings.Enabled && loadBalanceSettings.MainNode != null);

        }


        /// <summary>
        /// This API is for internal test only, there is no information on the API doc
        /// This api will downlaod a small file for network speed test
        /// </summary>
        /// <returns></returns>
        [HttpGet("network-test")]
        [ApiExplorerSettings(IgnoreApi = true)]
        public ActionResult GetNetworkTest()
        {
            // 1,000,000 bytes, a decimal megabyte rather than 1,048,576. Random content does not
            // compress, so the bytes sent stay close to this size.
            var data = new byte[1000000];
            Random.Shared.NextBytes(data);
            return File(data, System.Net.Mime.MediaTypeNames.Application.Octet);

        }

        /// <summary>
        /// Get caption segmentation feature status. Url is /api/support/caption-segmenter
        /// Example: http://myHost/api/support/caption-segmenter, returns  {"enabled": true, "capturePath":"c:\\temp\\sttResultCapture", "captureCount":123, ...}
        /// </summary>
        [HttpGet("caption-segmenter")]
        [ApiExplorerSettings(IgnoreApi = true)]
        public ActionResult GetCaptionSegmenter([FromQuery] string? language = null)
        {
            if (!IsConnectionAuthenticated())
            {
                return StatusCode(StatusCodes.Status403Forbidden);
            }
            // Deconstructs a two-value tuple into the count of formatters built and the count
            // rejected as unsupported, both reported under "formatters".
            var (formattersBuilt, formattersRejectedUnsupported) = CaptionSegmentation.CaptionSegmentationFeature.FormattersBuilt;
            // "effective" is true only when the feature is enabled and the requested language is
            // supported; the raw language, its base code, the rule description and the class are
            // reported next to it so the result can be explained.
            return Json(new
            {
                enabled = CaptionSegmentation.CaptionSegmentationFeature.Enabled,
                capturePath = Converters.SttResultCapture.Path,
                captureCount = Converters.SttResultCapture.Count,
                supportTable = new
                {
                    language,
                    normalized = CaptionSegmentation.LanguageSupport.BaseCode(language),
                    effective = CaptionSegmentation.CaptionSegmentationFeature.Enabled && CaptionSegmentation.LanguageSupport.IsSupported(language),
                    rules = CaptionSegmentation.LanguageSupport.Describe(language),
                    build = CaptionSegmentation.LanguageSupport.ClassOf(language).ToString()
                },
                environment = new
                {
                    STANZA_CAPTION_SEGMENTER = Environment.GetEnvironmentVariable("STANZA_CAPTION_SEGMENTER"),
                    couldAChildProcessUseIt = CaptionSegmentation.CaptionSegmentationFeature.WouldAChildProcessUseIt(),
                    STANZA_STT_CAPTURE = Environment.GetEnvironmentVariable("STANZA_STT_CAPTURE")
                },
                formatters = new
                {
                    formattersBuilt,
                    formattersRejectedUnsupported
                }
            });
        }

        /// <summary>
        /// Enable or disable caption segmentation at runtime, and optionally point STT result
        /// capturing at a directory (an omitted capturePath leaves capturing unchanged, an empty one clears it)
        /// Url is  /api/support/caption-segmenter, example: http://myHost/api/support/caption-segmenter?enabled=false or ?enabled=true&capturePath=c:\temp\sttResultCapture
        /// </summary>
        [HttpPost("caption-segmenter")]
        [ApiExplorerSettings(IgnoreApi = true)]
        public ActionResult SetCaptionSegmenter([FromQuery] bool enabled, [FromQuery] string? capturePath = null)
        {
            // Without [ApiController] a missing "enabled" query value binds as false, so a POST
            // without it turns the feature off.
            if (!IsConnectionAuthenticated())
            {
                return StatusCode(StatusCodes.Status403Forbidden);
            }

            CaptionSegmentation.CaptionSegmentationFeature.Enabled = enabled;
            // Three cases: an omitted capturePath leaves capture as it is; an empty or whitespace
            // value such as "?capturePath=" clears it to null; any other value becomes the new
            // capture directory.
            if (capturePath is not null)
            {
                Converters.SttResultCapture.Path = string.IsNullOrWhiteSpace(capturePath) ? null : capturePath;
            }
            // Echoes the state after the update, so the caller sees what took effect.
            return Json(new { enabled = CaptionSegmentation.CaptionSegmentationFeature.Enabled, capturePath = Converters.SttResultCapture.Path });
        }
    }
}
