using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

using Obratia.Stanza.ManagerModel;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace Obratia.Stanza;

public class ReverseProxyMiddleware
{
    private readonly RequestDelegate _nextMiddleware;
    private readonly ILogger<ReverseProxyMiddleware> _logger;
    private readonly IManagerModelProviderWithLoadBalancing _managerModelProvider;

    public ReverseProxyMiddleware(
        ILogger<ReverseProxyMiddleware> logger,
        IManagerModelProviderWithLoadBalancing managerModelProvider,
        RequestDelegate nextMiddleware)
    {
        _nextMiddleware = nextMiddleware;
        _logger = logger;
        _managerModelProvider = managerModelProvider;
    }

    public async Task Invoke(HttpContext context)
    {
        Uri uri;

        // "/play" must be a whole path segment, but "/link" is a plain character prefix, so
        // "/linkx" also matches.
        if (context.Request.Path.StartsWithSegments("/play"))
        {
            uri = await BuildUri(context, 6);
        }
        else if (context.Request.Path.Value.StartsWith("/link"))
        {
            uri = await BuildUri(context, 18);
        }
        else
        {
            await _nextMiddleware(context);
            return;
        }

        // A null target means resolution failed or the client left; 404 is set only while the
        // client is still connected.
        if (uri == null)
        {
            if (!context.RequestAborted.IsCancellationRequested)
            {
                context.Response.StatusCode = StatusCodes.Status404NotFound;
            }
            return;
        }

        // Always a GET and no request body is forwarded, whatever the incoming method.
        var requestMessage = new HttpRequestMessage(HttpMethod.Get, uri);

        try
        {
            // ResponseHeadersRead streams the upstream body instead of buffering it; disposing
            // closes the upstream response after copying.
            using var responseMessage =
                await HttpAnyCertificate.Client.SendAsync(requestMessage, HttpCompletionOption.ResponseHeadersRead, context.RequestAborted);

            context.Response.StatusCode = (int)responseMessage.StatusCode;

            CopyFromTargetResponseHeaders(context, responseMessage);

            await responseMessage.Content.CopyToAsync(context.Response.Body, context.RequestAborted);
        }
        catch (Exception e) when (IsClientDisconnect(e, context))
        {
            // The channel session's viewer closed the tab (or seeked away cancelling this request).
            // That's an expected teardown, not a failure — keep it out of the error log.
            _logger.LogDebug("proxy request to {uri} cancelled by the client", uri);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "proxy request to {uri} failed", uri);
            // Once the body has started, status and headers are already sent and cannot change.
            if (!context.Response.HasStarted)
            {
                context.Response.StatusCode = StatusCodes.Status502BadGateway;
            }
        }
    }

    /// <summary>A GET that fails because the client dropped (viewer navigated/closed mid-request) — benign.</summary>
    private static bool IsClientDisconnect(Exception e, HttpContext context) =>
        context.RequestAborted.IsCancellationRequested || e is OperationCanceledException;

    /// <summary>
    /// Returns null on any failure; len is how many leading path characters are dropped, e.g.
    /// "/play/a.ts" with 6 leaves "a.ts".
    /// </summary>
    private async Task<Uri> BuildUri(HttpContext context, int len)
    {
        var path = context.Request.Query["path"];

        Uri httpUri;
        try
        {
            // Anonymous callers are keyed by remote IP for load balancing.
            string resource = context.User?.Identity?.Name ?? context.Connection.RemoteIpAddress.ToString();

            httpUri = await _managerModelProvider.GetUriForFileAsync(path, resource);

            if (httpUri == null)
            {
                _logger.LogDebug("failed to proxy: {path}", path);
                return null;
            }
        }
        catch (Exception e) when (IsClientDisconnect(e, context))
        {
            // Client went away while we were negotiating (e.g. a channel-session playback request
            // cancelled because the viewer clicked a different ad). Not an error.
            _logger.LogDebug("proxy resolution for {path} cancelled by the client", path);
            return null;
        }
        catch (Exception e)
        {
            _logger.LogError(e, "failed to resolve a proxy target for {path}", path);
            return null;
        }

        var uriBuilder = new UriBuilder(httpUri);

        uriBuilder.Path += context.Request.Path.ToString().Substring(len);
        // The whole incoming query, including "path", is forwarded upstream.
        uriBuilder.Query = context.Request.QueryString.ToString();

        if (!string.IsNullOrEmpty(context.User?.Identity?.Name))
        {
            uriBuilder.Query = uriBuilder.Query + "&userName=" + Uri.EscapeDataString(context.User?.Identity?.Name);
        }

        return uriBuilder.Uri;
    }

    private void CopyFromTargetResponseHeaders(HttpContext context, HttpResponseMessage responseMessage)
    {
        // The headers must be copied to the response context headers before any content is copied!
        foreach (var header in responseMessage.Headers)
        {
            context.Response.Headers[header.Key] = header.Value.ToArray();
        }

        // Content headers such as Content-Type live on HttpContent, separate from the response
        // headers.
        foreach (var header in responseMessage.Content.Headers)
        {
            context.Response.Headers[header.Key] = header.Value.ToArray();
        }

        // The "Transfer-Encoding" header is explicitly removed from the proxy response due to an upstream improvement.
        // For details, see https://github.com/microsoft/reverse-proxy/issues/1035
        context.Response.Headers.Remove("transfer-encoding");
    }
}
