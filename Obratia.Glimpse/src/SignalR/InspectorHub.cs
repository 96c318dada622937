/*
 * SignalR hub that answers media inspection requests by finding the file's manager model and
 * passing the request to it. Sidecar audio paths are joined to the file path with '|', so the file
 * and its sidecars are identified together.
 */
using Microsoft.AspNetCore.SignalR;
using System.Collections.Generic;
using System.Linq;
using Obratia.Glimpse.Core;
using Obratia.Glimpse.Core.Dto;
using Obratia.Glimpse.Core.Hls;

namespace Obratia.Glimpse.SignalR;

public class InspectorHub : Hub
{
    private readonly IManagerModelProvider _managerModelProvider;

    public InspectorHub(IManagerModelProvider managerModelProvider)
    {
        _managerModelProvider = managerModelProvider;
    }

    public MediaProperties GetMediaProperties(
        string path,
        string[] sidecarAudioPaths,
        bool open = false)
    {
        // Only the first sidecar entry is checked. ["a.wav"] turns "clip.mov" into
        // "clip.mov|a.wav", but a blank first entry drops all sidecars. '|' is the separator
        // LocationProvider.ResolvePath splits on.
        var pathWithSidecarFiles = (sidecarAudioPaths is { Length: not 0 }
               && !string.IsNullOrWhiteSpace(sidecarAudioPaths[0]))
                ? string.Join('|', new List<string> { path }.Concat(sidecarAudioPaths))
                : path;
        var managerModelForFile = _managerModelProvider.GetManagerModelForFile(new FileIdentifier(pathWithSidecarFiles, open));
        return managerModelForFile.GetMediaProperties();
    }

    public string GetVideoScopeGraticule(
        string path,
        string[] sidecarAudioPaths,
        string videoScope)
    {
        var pathWithSidecarFiles = (sidecarAudioPaths is { Length: not 0 }
               && !string.IsNullOrWhiteSpace(sidecarAudioPaths[0]))
                                           ? string.Join('|', new List<string> { path }.Concat(sidecarAudioPaths))
                                           : path;
        var managerModelForFile = _managerModelProvider.GetManagerModelForFile(new FileIdentifier(pathWithSidecarFiles, false));
        // The scope name must match a VideoScope member exactly, since this parse is
        // case-sensitive. An unknown name throws ArgumentException.
        return managerModelForFile.GetVideoScopeGraticule(System.Enum.Parse<VideoScope>(videoScope));
    }
}
