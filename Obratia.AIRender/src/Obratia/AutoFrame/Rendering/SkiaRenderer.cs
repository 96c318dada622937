/*
 * Renders video frames held as BGRA byte arrays with SkiaSharp. It scales them, crops a column out
 * of them and paints a debug overlay of detections and focus signals on top. Each buffer is pinned
 * so Skia can read or write the managed bytes in place, and every buffer is treated as tightly
 * packed, four bytes per pixel, premultiplied BGRA. RenderDebugFrame allocates the output, wraps
 * it in a raster surface and hands the canvas to DrawDebugFrame. DrawDebugFrame paints the source
 * frame first and then each overlay layer in a fixed order, so later layers appear on top. The
 * static methods share no state; the instance only stores a crop size.
 */
using SkiaSharp;
using Obratia.AutoFrame.Engine;
using Obratia.AutoFrame.Engine.Tracking;
using Obratia.AutoFrame.Pipeline;

namespace Obratia.AutoFrame.Rendering;

/// <summary>
/// SkiaSharp-based frame rendering and debug overlay drawing.
/// </summary>
public class SkiaRenderer : IDisposable
{
    private readonly int _cropWidth;
    private readonly int _cropHeight;

    public SkiaRenderer(int cropWidth, int cropHeight)
    {
        _cropWidth = cropWidth;
        _cropHeight = cropHeight;
    }

    /// <summary>
    /// Downscale a BGRA byte array to the given target size.
    /// </summary>
    public static void Downscale(byte[] sourceBgra, int sourceWidth, int sourceHeight,
        byte[] targetBgra, int targetWidth, int targetHeight)
    {
        // The source array must hold at least sourceWidth * sourceHeight * 4 bytes and stays
        // pinned until this bitmap is disposed at the end of the method.
        using var source = CreateBitmapFromPixels(sourceBgra, sourceWidth, sourceHeight);
        var info = new SKImageInfo(targetWidth, targetHeight, SKColorType.Bgra8888, SKAlphaType.Premul);
        // Pinning keeps the GC from moving targetBgra while the native pixmap points into it. The
        // array must hold at least targetWidth * targetHeight * 4 bytes.
        var handle = System.Runtime.InteropServices.GCHandle.Alloc(targetBgra, System.Runtime.InteropServices.GCHandleType.Pinned);
        var ptr = handle.AddrOfPinnedObject();
        var dest = new SKPixmap(info, ptr, info.RowBytes);

        // Scaling writes straight into targetBgra through the pixmap. Linear filtering blends
        // neighbouring source pixels, and the same call also serves for upscaling.
        bool success = source.ScalePixels(dest, new SKSamplingOptions(SKFilterMode.Linear));
        // The pin is released as soon as Skia has finished writing, before the result is checked.
        handle.Free();

        if (!success)
        {
            throw new InvalidOperationException("Failed to downscale image.");
        }
    }

    /// <summary>
    /// Create an SKBitmap from an existing BGRA byte array (zero-copy).
    /// </summary>
    public static SKBitmap CreateBitmapFromPixels(byte[] pixelValues, int width, int height)
    {
        // The pin is not released here. The release delegate installed below frees it when Skia
        // lets go of the pixels, which ties the pin's lifetime to the bitmap. Callers must dispose
        // the bitmap.
        var handle = System.Runtime.InteropServices.GCHandle.Alloc(pixelValues, System.Runtime.InteropServices.GCHandleType.Pinned);
        var ptr = handle.AddrOfPinnedObject();
        var info = new SKImageInfo(width, height, SKColorType.Bgra8888, SKAlphaType.Premul);
        // For Bgra8888 this is width * 4, so row y starts at byte y * width * 4, matching the
        // packed layout CropFrame assumes.
        int stride = info.RowBytes;
        var bitmap = new SKBitmap();
        // The IsAllocated check keeps the delegate from freeing a handle that has already been
        // released.
        bitmap.InstallPixels(info, ptr, stride, (addr, ctx) => { if (handle.IsAllocated) handle.Free(); });
        return bitmap;
    }

    /// <summary>
    /// Render the debug overlay onto a BGRA frame and return the result.
    /// </summary>
    public static byte[] RenderDebugFrame(byte[] bgra, int width, int height,
        DetectionInfo debugInfo, int cropX, int cropWidth, int cropHeight,
        int frameIndex, BoundaryType boundaryType,
        FocusTransition transition = FocusTransition.Hold)
    {
        // The result has the same size as the input frame, because the overlay is drawn over the
        // full frame rather than only the crop.
        var output = new byte[width * height * 4];

        var info = new SKImageInfo(width, height, SKColorType.Bgra8888, SKAlphaType.Premul);
        var handle = System.Runtime.InteropServices.GCHandle.Alloc(output, System.Runtime.InteropServices.GCHandleType.Pinned);
        try
        {
            // The surface renders straight into the pinned output array. The using scope ends with
            // the try block, so the surface is disposed before the finally unpins the buffer.
            using var surface = SKSurface.Create(info, handle.AddrOfPinnedObject(), info.RowBytes)
                ?? throw new InvalidOperationException("Failed to create debug surface.");
            DrawDebugFrame(surface.Canvas, bgra, width, height, debugInfo, cropX, cropWidth, cropHeight,
                frameIndex, boundaryType, transition);
            // Flushing pushes any pending drawing into the output bytes before the array is
            // returned.
            surface.Canvas.Flush();
        }
        finally
        {
            handle.Free();
        }

        return output;
    }

    private static void DrawDebugFrame(SKCanvas canvas, byte[] bgra, int width, int height,
        DetectionInfo debugInfo, int cropX, int cropWidth, int cropHeight,
        int frameIndex, BoundaryType boundaryType, FocusTransition transition)
    {
        // Draw the source BGRA image
        using (var sourceBitmap = CreateBitmapFromPixels(bgra, width, height))
        {
            // Drawing the frame first makes it the bottom layer that every overlay below is
            // painted over.
            canvas.DrawBitmap(sourceBitmap, 0, 0);
        }

        // Dim outside crop region
        using (var dimPaint = new SKPaint { Color = new SKColor(0, 0, 0, 140) })
        {
            // Black at alpha 140 of 255 darkens both side strips. For example, with width 1920,
            // cropX 600 and cropWidth 608, the left strip covers x 0 to 600 and the right strip
            // starts at 1208 and is 712 wide. A side is skipped when the crop touches that edge.
            if (cropX > 0)
                canvas.DrawRect(0, 0, cropX, height, dimPaint);
            if (cropX + cropWidth < width)
                canvas.DrawRect(cropX + cropWidth, 0, width - cropX - cropWidth, height, dimPaint);
        }

        // Crop rectangle
        bool isTransitioning = transition == FocusTransition.Smooth || transition == FocusTransition.Track;
        using var cropPaint = new SKPaint
        {
            Color = isTransitioning ? SKColors.Red : SKColors.White,
            Style = SKPaintStyle.Stroke,
            StrokeWidth = 3,
            IsAntialias = true
        };
        // The crop box always starts at y 0 and is cropHeight tall. It is red while the transition
        // is Smooth or Track and white otherwise, including Hold.
        canvas.DrawRect(cropX, 0, cropWidth, cropHeight, cropPaint);

        // Draw filtered-out detections (small faces, reflections) in gray dashed style
        if (debugInfo.FilteredFaces is { Count: > 0 })
        {
            // Rejected faces are drawn first, thin and translucent, so the kept detections drawn
            // later cover them where they overlap.
            foreach (var d in debugInfo.FilteredFaces)
            {
                using var filteredPaint = new SKPaint
                {
                    Color = new SKColor(128, 128, 128, 120),
                    Style = SKPaintStyle.Stroke,
                    StrokeWidth = 1,
                    IsAntialias = true
                };
                canvas.DrawRect(d.X1, d.Y1, d.X2 - d.X1, d.Y2 - d.Y1, filteredPaint);
                // Label with gray text for filtered faces
                using var filteredLabel = new SKPaint
                {
                    Color = new SKColor(128, 128, 128, 120),
                    TextSize = 11,
                    IsAntialias = true
                };
                canvas.DrawText(
                    $"F:{d.Confidence:F2} filtered",
                    d.X1, d.Y1 - 4,
                    filteredLabel);
            }
        }

        // Draw faces — green if talking, yellow if silent
        for (int i = 0; i < debugInfo.Faces.Count; i++)
        {
            var face = debugInfo.Faces[i];
            // The talking flags and scores are matched to faces by index. A face past the end of
            // either list counts as silent with score 0 rather than throwing.
            bool talking = i < debugInfo.FaceTalkingStatus.Count && debugInfo.FaceTalkingStatus[i];
            float accumScore = i < debugInfo.FaceAccumulatedScores.Count ? debugInfo.FaceAccumulatedScores[i] : 0f;

            var color = talking ? SKColors.Lime : SKColors.Yellow;
            using var facePaint = new SKPaint
            {
                Color = color,
                Style = SKPaintStyle.Stroke,
                StrokeWidth = talking ? 3 : 2,
                IsAntialias = true
            };
            // DrawRect takes a width and height, so each box is converted from corner coordinates
            // by subtracting X1 from X2 and Y1 from Y2.
            canvas.DrawRect(face.X1, face.Y1, face.X2 - face.X1, face.Y2 - face.Y1, facePaint);

            // Draw lower 65% region highlight (used for talking detection)
            if (debugInfo.Faces.Count > 1)
            {
                // The band starts 65% of the way down the box. For a box from Y1 100 to Y2 300 it
                // starts at 230 and is 70 tall. It is only drawn when several faces compete for
                // the speaker.
                float lowerRegionY = face.Y1 + (face.Y2 - face.Y1) * 0.65f;
                using var regionPaint = new SKPaint
                {
                    Color = talking ? new SKColor(0, 255, 0, 80) : new SKColor(255, 255, 0, 40),
                    Style = SKPaintStyle.Fill
                };
                canvas.DrawRect(face.X1, lowerRegionY, face.X2 - face.X1, face.Y2 - lowerRegionY, regionPaint);
            }

            // Build label with talking details
            string usedLabel = debugInfo.UsedLandmarks ? "LM" : "PX";
            // The talking state, accumulated score and mouth value are only shown with two or more
            // faces. With a single face, the label carries only the confidence and the height
            // ratio.
            string talkLabel = debugInfo.Faces.Count > 1 ? (talking ? $" TLK({usedLabel})" : $" SIL({usedLabel})") : "";
            // Add MAR value for debugging when landmarks are used
            float mar = debugInfo.FaceMARValues != null && i < debugInfo.FaceMARValues.Count
                ? debugInfo.FaceMARValues[i] : 0f;
            // A MAR of zero or less, or a missing entry, is left out of the label.
            string marStr = mar > 0f ? $" MAR:{mar:F2}" : "";
            string accumStr = debugInfo.Faces.Count > 1 ? $" AC:{accumScore:F3}{marStr}" : "";
            using var faceLabel = new SKPaint
            {
                Color = color,
                TextSize = 14,
                IsAntialias = true
            };
            canvas.DrawText(
                $"F:{face.Confidence:F2} yr:{(face.Y2 - face.Y1) / height:F2}{talkLabel}{accumStr}",
                face.X1, face.Y1 - 4,
                faceLabel);
        }

        // Draw "CLEAR TALKER" indicator when lip detection finds a speaking face (2+ faces)
        if (debugInfo.Faces.Count > 1)
        {
            string landmarkLabel = debugInfo.UsedLandmarks ? "LM" : "PX-DIFF";
            string clearLabel = debugInfo.HasClearTalker ? $"CLEAR TALKER ({landmarkLabel})" : $"HOLDING LAST SPEAKER ({landmarkLabel})";
            var clearColor = debugInfo.HasClearTalker ? SKColors.Lime : SKColors.Orange;
            using var clearPaint = new SKPaint { Color = clearColor, TextSize = 16, IsAntialias = true };
            // Anchored 380 px from the right edge on the bottom row, the same baseline as the
            // footer drawn at the left.
            canvas.DrawText(clearLabel, width - 380, height - 10, clearPaint);
        }

        // Draw persons — prefer tracked detections and mark the active focus target
        var personStates = new Dictionary<Detection, TrackedDetection>();
        // Maps each detection to its track so the person loop can look up track id and age. If two
        // tracks share a detection key, the last one wins.
        if (debugInfo.TrackedPersons != null)
        {
            foreach (var tracked in debugInfo.TrackedPersons)
                personStates[tracked.Detection] = tracked;
        }

        foreach (var p in debugInfo.Persons)
        {
            // On a miss, tracked stays null and the person gets a plain confidence label with no
            // track details.
            personStates.TryGetValue(p, out var tracked);
            // A person is the focus only when its track id equals FocusPersonTrackId. Untracked
            // persons can never be the focus.
            bool isFocusPerson = tracked != null && debugInfo.FocusPersonTrackId.HasValue && tracked.TrackId == debugInfo.FocusPersonTrackId.Value;
            var personColor = isFocusPerson ? SKColors.DeepSkyBlue : SKColors.Cyan;
            using var personPaint = new SKPaint
            {
                Color = personColor,
                Style = SKPaintStyle.Stroke,
                StrokeWidth = isFocusPerson ? 3 : 2,
                IsAntialias = true
            };
            canvas.DrawRect(p.X1, p.Y1, p.X2 - p.X1, p.Y2 - p.Y1, personPaint);
            string personLabel = tracked != null
                ? $"T{tracked.TrackId} P:{p.Confidence:F2} age:{tracked.Age}"
                : $"P:{p.Confidence:F2}";
            using var personLabelPaint = new SKPaint
            {
                Color = personColor,
                TextSize = 14,
                IsAntialias = true
            };
            canvas.DrawText(
                personLabel,
                p.X1, p.Y1 - 4,
                personLabelPaint);
            // The centre dot is drawn only for the focus person, and only when its track was
            // updated this frame (TimeSinceUpdate 0).
            if (tracked != null && tracked.TimeSinceUpdate == 0)
            {
                if (isFocusPerson)
                {
                    using var trackDot = new SKPaint { Color = SKColors.DeepSkyBlue, IsAntialias = true };
                    canvas.DrawCircle(p.CenterX, p.CenterY, 6, trackDot);
                    using var ring = new SKPaint { Color = SKColors.White, Style = SKPaintStyle.Stroke, StrokeWidth = 2, IsAntialias = true };
                    // The white ring shares the dot's radius, giving the filled dot an outline
                    // that stays visible on light or dark backgrounds.
                    canvas.DrawCircle(p.CenterX, p.CenterY, 6, ring);
                }
            }
        }

        // Draw balls (orange circles)
        if (debugInfo.Balls != null)
        {
            // Ball tracks are looked up the same way as person tracks. The lookup is built only
            // when a ball list exists.
            var ballStates = new Dictionary<Detection, TrackedDetection>();
            if (debugInfo.TrackedBalls != null)
            {
                foreach (var tracked in debugInfo.TrackedBalls)
                    ballStates[tracked.Detection] = tracked;
            }

            foreach (var b in debugInfo.Balls)
            {
                ballStates.TryGetValue(b, out var tracked);
                var centerX = b.CenterX;
                var centerY = b.CenterY;
                // The radius comes from the longer side of the box, so the circle encloses it. For
                // example, a 30 by 20 box gives diameter 30 and radius 15.
                var diameter = Math.Max(b.X2 - b.X1, b.Y2 - b.Y1);
                var radius = diameter / 2f;
                using var ballPaint = new SKPaint
                {
                    Color = SKColors.Orange,
                    Style = SKPaintStyle.Stroke,
                    StrokeWidth = 3,
                    IsAntialias = true
                };
                canvas.DrawCircle(centerX, centerY, radius, ballPaint);
                string ballLabel = tracked != null
                    ? $"T{tracked.TrackId} Ball:{b.Confidence:F2}"
                    : $"Ball:{b.Confidence:F2}";
                using var ballLabelPaint = new SKPaint
                {
                    Color = SKColors.Orange,
                    TextSize = 14,
                    IsAntialias = true
                };
                canvas.DrawText(
                    ballLabel,
                    b.X1, b.Y1 - 4,
                    ballLabelPaint);
            }
        }

        // Draw filtered-out low-priority objects in gray with (filtered) marker
        if (debugInfo.FilteredLowPriorityObjects != null)
        {
            foreach (var o in debugInfo.FilteredLowPriorityObjects)
            {
                // A class id missing from the name table is shown as cls followed by the id, for
                // example cls99.
                string cs = ReframerInferenceEngine.CocoClassNames.GetValueOrDefault(o.ClassId, $"cls{o.ClassId}");
                using var filteredPaint = new SKPaint
                {
                    Color = new SKColor(128, 128, 128, 120),
                    Style = SKPaintStyle.Stroke,
                    StrokeWidth = 1,
                    IsAntialias = true
                };
                canvas.DrawRect(o.X1, o.Y1, o.X2 - o.X1, o.Y2 - o.Y1, filteredPaint);
                using var filteredLabel = new SKPaint
                {
                    Color = new SKColor(128, 128, 128, 120),
                    TextSize = 11,
                    IsAntialias = true
                };
                canvas.DrawText(
                    $"{cs}:{o.Confidence:F2} filtered",
                    o.X1, o.Y1 - 4,
                    filteredLabel);
            }
        }

        // Draw other COCO objects (dark cyan) — highlight first one if no faces/persons
        if (debugInfo.LowPriorityObjects != null)
        {
            // The candidate is the object with the largest confidence times area.
            // OrderByDescending is stable, so on a tie the earlier list entry wins. An empty list
            // gives null, so nothing is highlighted.
            var firstObj = debugInfo.LowPriorityObjects.Count > 0
                ? debugInfo.LowPriorityObjects.OrderByDescending(o => o.Confidence * o.Area).First()
                : null;
            // The highlight applies only when no faces, persons or balls were detected in this
            // frame.
            bool isFirstOnly = debugInfo.Faces.Count == 0 && debugInfo.Persons.Count == 0
                && (debugInfo.Balls == null || debugInfo.Balls.Count == 0);
            foreach (var o in debugInfo.LowPriorityObjects)
            {
                string cs = ReframerInferenceEngine.CocoClassNames.GetValueOrDefault(o.ClassId, $"cls{o.ClassId}");
                bool isFocus = isFirstOnly && o == firstObj;
                var color = isFocus ? SKColors.Teal : new SKColor(0, 128, 128, 140);
                using var objPaint = new SKPaint
                {
                    Color = color,
                    Style = SKPaintStyle.Stroke,
                    StrokeWidth = isFocus ? 3 : 2,
                    IsAntialias = true
                };
                canvas.DrawRect(o.X1, o.Y1, o.X2 - o.X1, o.Y2 - o.Y1, objPaint);
                using var objLabel = new SKPaint
                {
                    Color = color,
                    TextSize = 14,
                    IsAntialias = true
                };
                canvas.DrawText(
                    $"{cs}:{o.Confidence:F2}",
                    o.X1, o.Y1 - 4,
                    objLabel);
            }
        }

        // Draw fused focus point
        float fx = debugInfo.FusedFocus.X;
        float fy = debugInfo.FusedFocus.Y;
        using var fusedPaint = new SKPaint
        {
            Color = SKColors.Magenta,
            StrokeWidth = 2,
            IsAntialias = true
        };
        // A 40 px magenta cross centred on the fused focus point.
        canvas.DrawLine(fx - 20, fy, fx + 20, fy, fusedPaint);
        canvas.DrawLine(fx, fy - 20, fx, fy + 20, fusedPaint);

        // Draw MoE signal dots and gating overlay
        int spCount = debugInfo.Signals.Count;
        // The summed weight is used both for the per-signal percentages and for the totW value in
        // the fused line.
        float totalWeight = debugInfo.Signals.Sum(s => s.Weight);

        // Draw lines from each signal to the fused focus point
        foreach (var sig in debugInfo.Signals)
        {
            var sigColor = SignalColor(sig.Source);
            using var linePaint = new SKPaint
            {
                Color = sigColor.WithAlpha(80),
                StrokeWidth = 2,
                IsAntialias = true
            };
            canvas.DrawLine(sig.X, sig.Y, fx, fy, linePaint);
        }

        foreach (var sig in debugInfo.Signals)
        {
            var sigColor = SignalColor(sig.Source);
            // Motion dots are drawn larger (radius 8) than those of every other source (radius 6).
            float dotR = sig.Source == "Motion" ? 8f : 6f;
            using var dotPaint = new SKPaint
            {
                Color = sigColor,
                IsAntialias = true
            };
            canvas.DrawCircle(sig.X, sig.Y, dotR, dotPaint);

            using var dotBorder = new SKPaint
            {
                Color = SKColors.White,
                Style = SKPaintStyle.Stroke,
                StrokeWidth = 1,
                IsAntialias = true
            };
            canvas.DrawCircle(sig.X, sig.Y, dotR, dotBorder);
        }

        // Gating overlay panel
        int rows = spCount + 3; // header + signals + separator + fused
        float panelW = 340f;
        float panelH = 16f + rows * 20f;
        using var panelBg = new SKPaint { Color = new SKColor(0, 0, 0, 180) };
        canvas.DrawRoundRect(8, 8, panelW, panelH, 6, 6, panelBg);

        // 30 is the header's baseline, and each following row sits 20 px lower. With 3 signals the
        // rows fall at 50, 70 and 90, the separator at 100 and the fused line at 110.
        float ty = 30f;
        using var headerPaint = new SKPaint
        {
            Color = SKColors.White,
            TextSize = 16,
            IsAntialias = true,
            FakeBoldText = true
        };
        canvas.DrawText("Mixture of Experts", 16, ty, headerPaint);
        ty += 20;

        foreach (var sig in debugInfo.Signals)
        {
            var color = SignalColor(sig.Source);
            // Each weight is shown as a share of the total. Weights 3 and 1 give 75% and 25%, and
            // a zero total shows 0% rather than dividing by zero.
            float pct = totalWeight > 0f ? sig.Weight / totalWeight * 100f : 0f;

            using var squarePaint = new SKPaint { Color = color };
            // The 12 px colour square runs from 11 px above the text baseline to 1 px below it,
            // lining up with the row's text.
            canvas.DrawRect(16, ty - 14 + 3, 12, 12, squarePaint);

            float lx = 34;
            // Padding the source name to 12 characters lines up the coordinate columns across
            // rows.
            string sigLine = $"{sig.Source.PadRight(12)}({sig.X:F0},{sig.Y:F0})  w={sig.Weight:F1}  {pct:F0}%";
            using var textPaint = new SKPaint
            {
                Color = color,
                TextSize = 14,
                IsAntialias = true
            };
            canvas.DrawText(sigLine, lx, ty, textPaint);
            ty += 20;
        }

        using var sepPaint = new SKPaint
        {
            Color = new SKColor(255, 255, 255, 100),
            StrokeWidth = 1,
            IsAntialias = true
        };
        // The separator runs from x 16 to x 340, which keeps it 8 px inside each side of the panel
        // spanning x 8 to 348.
        canvas.DrawLine(16, ty - 10, 8 + panelW - 8, ty - 10, sepPaint);

        using var fusedPaint2 = new SKPaint
        {
            Color = SKColors.Magenta,
            TextSize = 14,
            IsAntialias = true,
            FakeBoldText = true
        };
        canvas.DrawText(
            $"FUSED: ({fx:F0},{fy:F0})  conf={debugInfo.FusedFocus.Confidence:F2}  totW={totalWeight:F1}",
            16, ty, fusedPaint2);

        // Footer
        string focusTrackLabel = debugInfo.FocusPersonTrackId.HasValue
            ? $"  FocusTrack:T{debugInfo.FocusPersonTrackId.Value}"
            : "";
        int trackedPersonCount = debugInfo.TrackedPersons?.Count ?? 0;
        string trackedLabel = trackedPersonCount > 0 ? $"  Tracked:{trackedPersonCount}" : "";
        using var footerPaint = new SKPaint
        {
            Color = SKColors.White,
            TextSize = 18,
            IsAntialias = true
        };
        // The Objects value lists the filtered count before the kept count, and a missing list
        // counts as 0.
        canvas.DrawText(
            $"Frame {frameIndex}  Faces:{debugInfo.Faces.Count}  Persons:{debugInfo.Persons.Count}{trackedLabel}{focusTrackLabel} Objects:{debugInfo.FilteredLowPriorityObjects?.Count ?? 0}/{debugInfo.LowPriorityObjects?.Count ?? 0}",
            10, height - 10,
            footerPaint);

        // Boundary event indicator
        if (boundaryType != BoundaryType.None)
        {
            using var eventPaint = new SKPaint
            {
                Color = SKColors.Red,
                TextSize = 24,
                IsAntialias = true
            };
            // The boundary type's enum name is printed in red near the top-right corner, and
            // nothing is printed for None.
            canvas.DrawText($"{boundaryType}", width - 180, 30, eventPaint);
        }
    }

    internal static SKColor SignalColor(string source)
    {
        // Unknown sources fall back to white, so a new signal source still appears in the overlay
        // without an entry here.
        switch (source)
        {
            case "Face": return SKColors.Lime;
            case "Person": return SKColors.DeepSkyBlue;
            case "Motion": return SKColors.Red;
            case "Persistence": return SKColors.Orange;
            case "Ball": return new SKColor(255, 165, 0); // Orange
            case "Object": return SKColors.Teal;
            default: return SKColors.White;
        }
    }

    /// <summary>
    /// Crop a BGRA frame starting at column cropX.
    /// </summary>
    public static byte[] CropFrame(byte[] bgra, int width, int cropX, int cropWidth, int cropHeight)
    {
        int rowBytes = width * 4;
        int cropRowBytes = cropWidth * 4;
        var cropped = new byte[cropRowBytes * cropHeight];
        for (int y = 0; y < cropHeight; y++)
        {
            // Each source row starts y * width * 4 bytes into the array, plus cropX * 4. With
            // width 1920 and cropX 600, row 0 starts at byte 2400 and row 1 at 7680 + 2400.
            // Buffer.BlockCopy throws if cropX + cropWidth exceeds width or if the source has
            // fewer than cropHeight rows.
            Buffer.BlockCopy(bgra, y * rowBytes + cropX * 4, cropped, y * cropRowBytes, cropRowBytes);
        }
        return cropped;
    }

    /// <summary>
    /// Save a cropped BGRA frame as JPEG to disk.
    /// </summary>
    public static void SaveCroppedFrame(byte[] bgra, int width, int height,
        int cropX, int cropWidth, int frameIndex, string outputDir, string prefix)
    {
        using var sourceBitmap = CreateBitmapFromPixels(bgra, width, height);

        // The surface is cropWidth wide and keeps the full source height. Unlike CropFrame, this
        // method does not crop rows.
        using var surface = SKSurface.Create(new SKImageInfo(cropWidth, height));
        var canvas = surface.Canvas;
        var src = new SKRect(cropX, 0, cropX + cropWidth, height);
        var dest = new SKRect(0, 0, cropWidth, height);
        // The source and destination rectangles are the same size, so the column is copied one to
        // one without scaling.
        canvas.DrawBitmap(sourceBitmap, src, dest);
        canvas.Flush();

        using var image = surface.Snapshot();
        using var data = image.Encode(SKEncodedImageFormat.Jpeg, 95);
        // Frame indexes are zero-padded to six digits, so prefix "cam" and frame 42 give
        // cam_000042.jpg. File.Create overwrites an existing file and fails if outputDir does not
        // exist.
        using var fileStream = File.Create(System.IO.Path.Combine(outputDir,
            $"{prefix}_{frameIndex:D6}.jpg"));
        data.SaveTo(fileStream);
    }

    public void Dispose()
    {
    }

}
