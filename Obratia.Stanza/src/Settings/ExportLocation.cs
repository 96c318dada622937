/*
 * Describes an export destination: its path, a file name pattern, and optional network credentials
 * and workflow connection details. A DTO exposes the destination without the credential, host,
 * port, token and workflow fields. AuthenticateUncExportLocation checks and decrypts the stored
 * credentials, then authenticates a network alias for the path. TestExportLocation probes the path
 * by creating and removing a scratch file.
 */
using System;
using System.IO;
using Obratia.Glimpse.Core.Extensions;
using Obratia.Glimpse.Locations.Aliases;
using Obratia.Stanza.Persistence;

namespace Obratia.Stanza.Settings
{
    /// <summary>
    /// Read-only view of an ExportLocation. Its setters are private, so inside the class only
    /// FromExportLocation fills it.
    /// </summary>
    public class ExportLocationDto
    {
        public Guid Id { get; private set; }
        public string Name { get; private set; }
        public string Path { get; private set; }
        public int UpdateInterval { get; private set; }
        public string DefaultFilename { get; private set; }
        public bool IsUncPath { get; private set; }

        public static ExportLocationDto FromExportLocation(ExportLocation location)
        {
            return new ExportLocationDto
            {
                Id = location.Id,
                Name = location.Name,
                Path = location.Path,
                UpdateInterval = location.UpdateInterval,
                DefaultFilename = location.DefaultFilename,
                IsUncPath = location.IsUncPath,
            };
        }
    }
    
    /// <summary>
    /// A new instance points at the system temp folder. Its file name pattern is
    /// "{ProjectName}_export", which uses a token that ExportFilenameResolver substitutes.
    /// </summary>
    public class ExportLocation
    {
        public Guid Id { get; set; }
        public string Name { get; set; } = "TempExportLocation";
        public string Path { get; set; } = System.IO.Path.GetTempPath();
        public int UpdateInterval { get; set; } = 50;
        public string DefaultFilename { get; set; } = "{ProjectName}_export";
        public string Username { get; set; } = string.Empty;
        public string Password { get; set; } = string.Empty;
        public bool IsUncPath { get; set; } = false;
        public bool IsVantageWorkflow { get; set; } = false;
        public string Host { get; set; } = string.Empty;
        public int Port { get; set; } = 8676;
        public string Token { get; set; } = string.Empty;
        public Guid? WorkflowId { get; set; }

        /// <summary>
        /// Every construction draws a fresh Id, including the four-argument constructor through
        /// this().
        /// </summary>
        public ExportLocation()
        {
            Id = Guid.NewGuid();
        }

        public ExportLocation(string name, string path, int updateInterval, string defaultFilename) : this()
        {
            Name = name;
            Path = path;
            UpdateInterval = updateInterval;
            DefaultFilename = defaultFilename;
        }

        /// <summary>
        /// Blank credentials throw ArgumentNullException with ParamName "Username" or "Password"
        /// before any decryption is tried. Otherwise both values go through Decrypt, so the stored
        /// values are expected in encrypted form.
        /// </summary>
        public static void AuthenticateUncExportLocation(ExportLocation exportLocation)
        {
            if (string.IsNullOrWhiteSpace(exportLocation.Username))
            {
                throw new ArgumentNullException(nameof(exportLocation.Username), exportLocation.Name + " is a UNC path, but the username property is empty.");
            }
            if (string.IsNullOrWhiteSpace(exportLocation.Password))
            {
                throw new ArgumentNullException(nameof(exportLocation.Password), exportLocation.Name + " is a UNC path, but the password property is empty.");
            }
            var alias = new NetworkAlias
            {
                Password = exportLocation.Password.Decrypt(),
                Username = exportLocation.Username.Decrypt(),
                Path = exportLocation.Path,
                Name = exportLocation.Name
            };
            alias.Authenticate();
        }

        public static void TestExportLocation(ExportLocation exportLocation)
        {
            // Exceptions from File.Create, such as a missing folder or denied access, reach the
            // caller and mark the path as unusable. The random name keeps the probe file from
            // colliding with existing files.
            var fileName = System.IO.Path.Combine(exportLocation.Path, System.IO.Path.GetRandomFileName());
            try
            {
                using var fs = File.Create(fileName);
            }
            finally
            {
                // Cleanup runs whether or not the create succeeded. Any delete failure is
                // swallowed, so it never replaces the outcome of the create.
                if(File.Exists(fileName))
                {
                    try
                    {
                        File.Delete(fileName);
                    }
                    catch(Exception){ }
                }
            }
        }
    }
}
