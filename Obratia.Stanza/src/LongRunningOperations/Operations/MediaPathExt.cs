using System;
using System.IO;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Obratia.Glimpse.Core;

namespace Obratia.Stanza.LongRunningOperations.Operations;

public static class MediaPathExt
{
    /// <summary>
    /// The local path or URL the media engine opens for a project's media file (as the user gave
    /// it, with its alias); IsTempPath says the file was copied from remote storage and is to be
    /// deleted after use.
    /// </summary>
    public static Task<(string Path, bool IsTempPath)> GetProjectMediaPath(this IServiceProvider serviceProvider, string videoFile)
    {
        if (string.IsNullOrWhiteSpace(videoFile))
        {
            throw new InvalidOperationException("The project has no media file.");
        }

        var resolver = serviceProvider.GetRequiredService<IPhysicalPathResolver>();
        return ExternalStorageProvider.GetMediaPath(resolver.ResolvePath(videoFile));
    }

    /// <summary>
    /// Runs an export on the path the media engine opens for the media file, and deletes the file
    /// afterwards, whatever the export's end, when it is a temporary copy from remote storage.
    /// </summary>
    public static async Task<T> UseMediaPath<T>(this GlimPath? mediaPath, Func<string, Task<T>> use)
    {
        var (path, isTempPath) = await ExternalStorageProvider.GetMediaPath(mediaPath);
        try
        {
            return await use(path);
        }
        finally
        {
            if (isTempPath)
            {
                File.Delete(path);
            }
        }
    }
}
