using System;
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
}
