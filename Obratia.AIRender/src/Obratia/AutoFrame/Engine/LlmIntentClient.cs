namespace Obratia.AutoFrame.Engine
{
    using System;
    using System.Net.Http;
    using System.Net.Http.Json;
    using System.Text.Json;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Client for a vision language model running on llama-server.
    /// Sends a frame image and asks: "What is the most important subject/area?"
    /// Returns a normalized focus point that AUTO uses as intent.
    /// </summary>
    public class LlmIntentClient : IDisposable
    {
        private readonly HttpClient _httpClient;
        private readonly string _baseUrl;

        public LlmIntentClient(string baseUrl = "http://localhost:8080")
        {
            _baseUrl = baseUrl;
            // A 10-second timeout caps each request, including the health check.
            _httpClient = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        }

        /// <summary>
        /// Send a frame to the model and get back a focus point.
        /// Returns null if unavailable.
        /// </summary>
        public async Task<FocusRegion?> GetIntentAsync(byte[] frameJpeg, CancellationToken token, string? prompt = null)
        {
            try
            {
                var base64 = Convert.ToBase64String(frameJpeg);
                var defaultPrompt = prompt ?? "Look at this video frame. Identify the most important subject or area of interest. Reply with ONLY the x,y coordinates as normalized values between 0 and 1, where (0,0) is top-left and (1,1) is bottom-right. Format: x,y";

                var request = new
                {
                    prompt = $"[img-0]{defaultPrompt}",
                    image_data = new[] { new { data = base64, id = 0 } },
                    n_predict = 32,
                    temperature = 0.1
                };

                var response = await _httpClient.PostAsJsonAsync(_baseUrl + "/completion", request, token);
                response.EnsureSuccessStatusCode();

                var json = await response.Content.ReadFromJsonAsync<JsonElement>(token);
                var content = json.GetProperty("content").GetString() ?? "";

                return ParseFocusPoint(content);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Check if llama-server is running and the model is loaded.
        /// </summary>
        public async Task<bool> IsAvailableAsync(CancellationToken token)
        {
            try
            {
                var response = await _httpClient.GetAsync(_baseUrl + "/health", token);
                return response.IsSuccessStatusCode;
            }
            catch
            {
                return false;
            }
        }

        private static FocusRegion? ParseFocusPoint(string response)
        {
            // Parse "x,y" format from response
            var parts = response.Trim().Replace(" ", "").Split(',');
            if (parts.Length >= 2 &&
                float.TryParse(parts[0], System.Globalization.CultureInfo.InvariantCulture, out var x) &&
                float.TryParse(parts[1], System.Globalization.CultureInfo.InvariantCulture, out var y))
            {
                // Out-of-range answers are clamped to the frame, not rejected. For example, 1.4
                // becomes 1.
                x = Math.Clamp(x, 0f, 1f);
                y = Math.Clamp(y, 0f, 1f);
                return new FocusRegion(x, y, 0.8f, 0f, 0f);
            }
            return null;
        }

        public void Dispose()
        {
            _httpClient.Dispose();
        }
    }
}
