/*
 * Turns SkiaSharp bitmaps into JPEG output. One method shrinks a bitmap that is too large to fit
 * within a square bound and returns its quality-85 JPEG bytes as base64. The other renders a solid
 * black frame of a given size as raw JPEG bytes.
 */
using System;
using System.Linq;
using SkiaSharp;

internal static class EmbeddingHelpers
{
    /// <summary>
    /// Encode a bitmap as a base64 JPEG string, resizing if either dimension exceeds maxDim.
    /// </summary>
    internal static string EncodeBitmapToBase64Jpeg(SKBitmap bitmap, int maxDim)
    {
        SKBitmap encodeBitmap = bitmap;
        var needsResize = bitmap.Width > maxDim || bitmap.Height > maxDim;
        if (needsResize)
        {
            // Scaling by the tighter axis keeps the aspect ratio: 4000x2000 with maxDim 1000 gives
            // scale 0.25, so the result is 1000x500. Max(1, …) stops a very thin image from
            // truncating to zero width or height.
            var scale = Math.Min((float)maxDim / bitmap.Width, (float)maxDim / bitmap.Height);
            var newWidth = Math.Max(1, (int)(bitmap.Width * scale));
            var newHeight = Math.Max(1, (int)(bitmap.Height * scale));
            encodeBitmap = bitmap.Resize(new SKSizeI(newWidth, newHeight), new SKSamplingOptions());
        }
        try
        {
            using var image = SKImage.FromBitmap(encodeBitmap);
            using var data = image.Encode(SKEncodedImageFormat.Jpeg, 85);
            return Convert.ToBase64String(data.ToArray());
        }
        finally
        {
            // Only the resized copy belongs to this method, so the caller's bitmap is never
            // disposed here.
            if (needsResize) encodeBitmap.Dispose();
        }
    }

    internal static byte[] CreateBlackJpeg(int width, int height)
    {
        using var bitmap = new SKBitmap(width, height, isOpaque: false);
        bitmap.Erase(SKColors.Black);
        using var image = SKImage.FromBitmap(bitmap);
        using var data = image.Encode(SKEncodedImageFormat.Jpeg, 85);
        return data.ToArray();
    }
}
