/*
 * Holds file-browser options; Default() returns a settings object whose three flags are false and
 * whose exclusion list is empty.
 */
using System.Collections.Generic;

namespace Obratia.Glimpse
{
    public class FileBrowserSettings
    {
        public bool AlwaysAllowDrives { get; set; }
        public bool LimitObjectStorageResults { get; set; }
        public bool AlwaysAllowUncLocations { get; set; }
        /// <summary>
        /// Initialized here, so a new instance never starts with a null list.
        /// </summary>
        public List<string> ExcludedFiles { get; set; } = new List<string>();

        public static FileBrowserSettings Default()
        {
            return new FileBrowserSettings
            {
                ExcludedFiles = new()
            };
        }
    }
}
