/*
 * Exposes one static HttpClient, built once with a custom handler, through a public field.
 */
using System.Net.Http;

namespace Obratia.Stanza;

public class HttpAnyCertificate
{
    public static HttpClient Client = new(new HttpClientHandler
    {
        ServerCertificateCustomValidationCallback = HttpClientHandler.DangerousAcceptAnyServerCertificateValidator
    });
}
