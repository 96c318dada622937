using System.Diagnostics;
using Microsoft.ML.OnnxRuntime;
using Microsoft.ML.OnnxRuntime.Tensors;
using Serilog;
using Obratia.AutoFrame.Engine.Tracking;
using Obratia.AutoFrame.Pipeline;

namespace Obratia.AutoFrame.Engine;

/// <summary>
/// ONNX Runtime inference engine.
/// Detects persons, faces, balls, text, and motion.
/// Weighted averaging combines signals into a focus region.
/// </summary>
public class ReframerInferenceEngine : IDisposable
{
    // Which YOLOX variant to load.
    private enum YoloxVariant { Small, Tiny, Nano }
    private const YoloxVariant ActiveYolox = YoloxVariant.Small;

    // Shared constants for both YOLOX model variants
    private const int ModelSize = 640;
    private const float ConfidenceThreshold = 0.5f;
    private const float NmsIouThreshold = 0.45f;
    private const int PersonClassId = 0;
    private const int SportsBallClassId = 32;

    // Face/talking/filter thresholds
    private const float TalkingMotionThreshold = 0.008f;
    private const float TalkingMinAbsoluteMotion = 0.004f;
    private const float RelativeSharpnessRatio = 0.3f;
    private const float RelativeSizeRatio = 0.15f;
    private const float MinTalkerFaceHeightRatio = 0.06666667f;
    private const float MinSharpness = 25f;
    private const int SharpnessSampleStep = 2;
    private const float FaceHeadPadding = 1.25f;
    private const float TalkingScoreAlpha = 0.2f;
    private const float TalkingWinThreshold = 0.002f;
    private const float TalkingWinMargin = 1.5f;
    private const float FaceMatchRadiusFraction = 0.15f;
    private const float EdgeMarginFraction = 0.15f;
    private const float MinSingleFacePriorityHeightRatio = 0.1f;

    private FaceDetectionService? _faceDetectionService;
    private InferenceSession? _personSession; // YOLOX person detection
    private readonly string _modelsDir;
    private byte[]? _previousFrame; // for motion detection
    private LlmIntentClient? _llmClient;
    private VadService? _vadService;
    private FaceLandmarkService? _landmarkService;
    private TextDetectionService? _textDetectionService;

    // YOLOX model file for the active variant.
    private static string YoloxModelFile =>
        ActiveYolox == YoloxVariant.Small ? "yolox_s.onnx" :
        ActiveYolox == YoloxVariant.Tiny  ? "yolox_tiny.onnx" :
                                            "yolox_nano.onnx";
    /// <summary>
    /// These IDs are used only when person and ball scores fail. Each must be a valid class index
    /// in the YOLOX output row.
    /// </summary>
    private static readonly HashSet<int> LowPriorityClassIds = new()
    {
        1, 2, 3, 4, 5, 6, 7, 8,        // bicycle, car, motorcycle, airplane, bus, train, truck, boat
        14, 15, 16, 17, 18, 19, 20, 21, 22, 23, // bird, cat, dog, horse, sheep, cow, elephant, bear, zebra, giraffe
        54, 55                          // donut, cake
    };
    // Temporal smoothing for talking detection
    private List<(float X, float Y, float Score)> _faceTalkingScores = new();
    // MAR history per face: [cx, cy, [MAR per consecutive frame]]
    private List<(float X, float Y, List<float> MarHistory)> _faceMarHistory = new();
    private readonly ByteTracker _personTracker = new("Person");
    private readonly ByteTracker _ballTracker = new("Ball");
    public System.TimeSpan PreprocessTime { get; private set; } = System.TimeSpan.Zero;
    public System.TimeSpan YoloTime { get; private set; } = System.TimeSpan.Zero;
    public System.TimeSpan FaceTime { get; private set; } = System.TimeSpan.Zero;
    public System.TimeSpan MarTime { get; private set; } = System.TimeSpan.Zero;
    public System.TimeSpan MotionTime { get; private set; } = System.TimeSpan.Zero;
    public System.TimeSpan TextDetTime { get; private set; } = System.TimeSpan.Zero;
    public string Device { get; private set; } = "cpu";

    public ReframerInferenceEngine(string modelsDir, ReframeWeights weights)
    {
        _modelsDir = modelsDir;
        _weights = weights;
    }

    /// <summary>
    /// Initialize inference sessions with the given session options and device.
    /// </summary>
    public void Initialize(SessionOptions sessionOptions, string device,
        LlmIntentClient? llmClient = null, VadService? vadService = null, FaceLandmarkService? landmarkService = null,
        TextDetectionService? textDetectionService = null)
    {
        _llmClient = llmClient;
        _vadService = vadService;
        Device = device;

        // Load person detection model (YOLOX)
        var yoloxPath = Path.Combine(_modelsDir, YoloxModelFile);
        // If the model file is missing, the session stays null, HasPersonModel is false and Detect
        // skips person and ball detection.
        if (File.Exists(yoloxPath))
            _personSession = new InferenceSession(yoloxPath, sessionOptions);

        // Load YuNet face detection model
        _faceDetectionService = new FaceDetectionService();
        _faceDetectionService.Initialize(_modelsDir, sessionOptions);

        _landmarkService = landmarkService;
        _landmarkService?.Initialize(_modelsDir, sessionOptions);
        _textDetectionService = textDetectionService;
        _textDetectionService?.Initialize(_modelsDir, sessionOptions);

        Log.Information($"[Engine] Device: {Device}");
        Log.Information($"[Engine] Face model (YuNet): {(_faceDetectionService?.IsAvailable == true ? "loaded" : "NOT FOUND")}");
        Log.Information($"[Engine] Object model (YOLOX-{ActiveYolox}): {(_personSession != null ? $"loaded ({YoloxModelFile})" : "NOT FOUND")}");
        Log.Information($"[Engine] Face landmarks: {(_landmarkService?.IsAvailable == true ? "loaded (MAR)" : "NOT FOUND — using pixel-diff fallback")}");
        Log.Information($"[Engine] Text detection: {(_textDetectionService?.IsAvailable == true ? "loaded" : "NOT FOUND")}");
        Log.Information($"[Engine] VAD: {(_vadService?.IsAvailable == true ? "loaded" : "NOT FOUND — assuming speech active")}");
        Log.Information($"[Engine] LLM intent: {(llmClient != null ? "connected" : "disabled")}");
    }

    public bool HasFaceModel => _faceDetectionService?.IsAvailable == true;
    public bool HasPersonModel => _personSession != null;

    private ReframeWeights _weights;

    /// <summary>
    /// Detect subject positions in a BGRA frame and compute weighted focus region.
    /// </summary>
    public DetectionInfo Detect(byte[] frameData, int width, int height, FocusRegion? previousFocus = null, int frameIndex = 0, int cropWidth = 0)
    {
        var signals = new List<WeightedSignal>();
        var faces = new List<Detection>();
        var persons = new List<Detection>();
        var balls = new List<Detection>();
        var allObjects = new List<Detection>();
        var lowPriorityObjects = new List<Detection>();
        var rejectedObjects = new List<Detection>();
        var faceTalkingFlags = new List<bool>();
        var faceTalkingScores = new List<float>();
        var faceMarScores = new List<float>();

        // Multi-face detection info
        float faceFocusX = 0;
        float faceFocusY = 0;
        float mouthSize = 0;
        float mouthLeft = 0;
        float mouthRight = 0;
        bool hasValidFaceFocus = false;
        bool faceFocusMultiTalking = false;
        bool multipleFacesInCrop = false;
        var allFaces = new List<Detection>();
        var facesSharp = new List<Detection>();

        // ── Phase 1: Face detection (ONNX) || Motion detection (CPU) ──
        var faceTask = Task.Run(() =>
        {
            // allFaces and facesSharp are assigned inside the task. They are read only after the
            // task result has been awaited.
            if (_faceDetectionService?.IsAvailable != true) return TimeSpan.Zero;
            var faceSw = Stopwatch.GetTimestamp();
            allFaces = _faceDetectionService.Detect(frameData, width, height);
            facesSharp = FilterByRelativeSharpness(allFaces, frameData, width, height, frameIndex);
            facesSharp = FilterByRelativeSize(facesSharp, frameIndex);
            return Stopwatch.GetElapsedTime(faceSw);
        });

        // Motion runs in parallel only when landmarks are available. Otherwise the pixel-diff
        // talking fallback in ComputeMultiFaceFocus still needs _previousFrame to hold the prior
        // frame, and DetectMotion overwrites it. In that case DetectMotion is deferred until after
        // face focus.
        var motionTask = _landmarkService?.IsAvailable == true ? Task.Run(() =>
        {
            var sw = Stopwatch.GetTimestamp();
            return (DetectMotion(frameData, width, height), Stopwatch.GetElapsedTime(sw));
        }) : null;

        // ── Phase 2: YOLOX person+ball detection (ONNX) ──
        if (_personSession != null)
        {
            var preSw = Stopwatch.GetTimestamp();
            var (input, pad) = PreprocessForYolox(frameData, width, height);
            PreprocessTime += Stopwatch.GetElapsedTime(preSw);

            var yoloSw = Stopwatch.GetTimestamp();
            (persons, balls, var rawLowPriority) = RunPersonAndBallDetection(input, pad, width, height);
            persons = FilterByRelativeSharpness(persons, frameData, width, height, frameIndex);
            persons = FilterByRelativeSize(persons, frameIndex);
            balls = FilterByRelativeSharpness(balls, frameData, width, height, frameIndex);
            balls = FilterByRelativeSize(balls, frameIndex);
            lowPriorityObjects = FilterByRelativeSharpness(rawLowPriority, frameData, width, height, frameIndex);
            lowPriorityObjects = FilterByRelativeSize(lowPriorityObjects, frameIndex);
            // The rejected list is whatever the low-priority filters removed, and it is kept for
            // display.
            rejectedObjects = rawLowPriority.Where(o => !lowPriorityObjects.Contains(o)).ToList();
            YoloTime += Stopwatch.GetElapsedTime(yoloSw);
        }

        // ── Phase 3: Wait for face thread, then compute face focus ──
        FaceTime += faceTask.GetAwaiter().GetResult();

        // From here on, the face lists are final because the face task has completed.
        if (_faceDetectionService?.IsAvailable == true)
        {
            // Faces are dropped only when persons exist and there are two or more faces. A lone
            // face, or faces in a frame with no persons, pass through unchanged.
            faces = FilterFacesWithoutPerson(facesSharp, persons);
            // Faces removed by the sharpness, size and person filters are reported as other
            // objects for display.
            allObjects = allFaces.Where(f => !faces.Contains(f)).ToList();

            if (faces.Count > 0)
            {
                var faceResult = ComputeMultiFaceFocus(faces, frameData, width, height, frameIndex, height);
                float faceX = faceResult.faceX;
                float faceY = faceResult.faceY;
                faceTalkingFlags = faceResult.talkingFlags;
                faceFocusMultiTalking = faceResult.focusMultiTalking;
                faceTalkingScores = faceResult.talkingScores;
                faceMarScores = faceResult.marScores;
                var faceFocusDetection = faceResult.focusDetection; // talker's face — for looming crop positioning
                if (faceFocusDetection != null)
                {
                    // The looming zone is the talker's face widened by 25%. Example: a 100 px wide
                    // face gives mw = 125, so the zone spans 62.5 px on each side of the face
                    // center.
                    float mw = (faceFocusDetection.X2 - faceFocusDetection.X1) * 1.25f;
                    float mc = (faceFocusDetection.X1 + faceFocusDetection.X2) / 2f;
                    mouthLeft = mc - mw / 2;
                    mouthRight = mc + mw / 2;
                    mouthSize = mw / 2;
                }

                // Reduce face weight when multiple faces but none actively speaking,
                // so motion can compete if someone starts gesturing.
                float faceWeight = faces.Count > 1 && !faceFocusMultiTalking
                    ? _weights.face * 0.55f
                    : _weights.face;

                // Group crop fallback: if 2+ faces and no active talker,
                // check if all faces fit in a crop-sized window.
                // If yes, treat as group shot — centroid crop over the span.
                // If no, faces are spread out — full face weight is restored.
                if (faces.Count > 1 && !faceFocusMultiTalking && cropWidth > 0)
                {
                    // The group span runs from the leftmost face edge to the rightmost. If it fits
                    // within cropWidth, every face can be shown at once. A cropWidth of 0 skips
                    // the group check.
                    float groupMinX = faces.Min(f => f.X1);
                    float groupMaxX = faces.Max(f => f.X2);
                    float groupSpan = groupMaxX - groupMinX;
                    if (groupSpan <= cropWidth)
                    {
                        // All faces fit in crop window — group crop, center on span midpoint not average
                        faceX = (groupMinX + groupMaxX) / 2f;
                        // A half-width of span/2 around the midpoint covers every face exactly.
                        mouthSize = groupSpan / 2f; // cover full span
                        mouthLeft = groupMinX;
                        mouthRight = groupMaxX;
                        multipleFacesInCrop = true;
                    }
                    else
                    {
                        // Faces too spread to fit — restore full face weight
                        faceWeight = _weights.face;
                    }
                }

                signals.Add(new WeightedSignal(
                    X: faceX,
                    Y: faceY,
                    Weight: faceWeight,
                    Source: "Face"
                ));

                faceFocusX = faceX;
                faceFocusY = faceY;
                hasValidFaceFocus = true;
            }
        }

        // ── Phase 3a: text detection (secondary, only when faces absent) ──
        // Only runs when no faces found — person and ball take priority.
        // Skipped when person/ball are present since they're almost always the focus.
        if ((_textDetectionService?.IsAvailable ?? false) && faces.Count == 0 && persons.Count == 0 && balls.Count == 0)
        {
            var textSw = Stopwatch.GetTimestamp();
            var textDets = _textDetectionService!.Detect(frameData, width, height);
            var keptText = FilterByRelativeSharpness(textDets, frameData, width, height, frameIndex);
            keptText = FilterByRelativeSize(keptText, frameIndex);
            lowPriorityObjects.AddRange(keptText);
            rejectedObjects.AddRange(textDets.Where(t => !keptText.Contains(t)));
            TextDetTime += Stopwatch.GetElapsedTime(textSw);
        }

        // ── Phase 4: ByteTrack tracking of persons and balls ──
        var trackedPersons = _personTracker.Update(persons);
        var trackedBalls = _ballTracker.Update(balls);
        var focusPerson = SelectFocusPerson(trackedPersons, trackedBalls, hasValidFaceFocus, faceFocusX, faceFocusY, persons);
        // This is stored so that the next frame prefers the same track in SelectFocusPerson.
        _focusPersonTrackId = focusPerson?.TrackId;

        // ── Phase 5: Weighted scoring ──
        if (persons.Count > 0)
        {
            if (multipleFacesInCrop)
            {
                // Multiple faces in crop — use person bounding box center so full window (including extra people) is visible
                float personCentroidX = persons.Average(p => p.CenterX);
                float personCentroidY = persons.Average(p => p.CenterY);
                // For a group shot, the centroid of all persons is used at reduced weight so that
                // it does not drag the crop away from the face-span midpoint.
                signals.Add(new WeightedSignal(personCentroidX, personCentroidY, _weights.person * 0.71f, "Person"));
            }
            else if (focusPerson != null)
            {
                signals.Add(new WeightedSignal(
                    X: focusPerson.Detection.CenterX,
                    Y: focusPerson.Detection.CenterY,
                    Weight: _weights.person,
                    Source: "Person"
                ));
            }
            else
            {
                // Without a track this cannot be null here, because persons.Count > 0 guarantees
                // that First() has an element.
                var focusPersonSingle = SelectPersonByTalkingFace(persons, hasValidFaceFocus, faceFocusX, faceFocusY);
                signals.Add(new WeightedSignal(
                    X: focusPersonSingle.CenterX,
                    Y: focusPersonSingle.CenterY,
                    Weight: _weights.person,
                    Source: "Person"
                ));
            }
        }

        if (balls.Count > 0 && _weights.ball > 0)
        {
            // Only the single most confident ball contributes a signal.
            var ball = balls.OrderByDescending(b => b.Confidence).First();
            signals.Add(new WeightedSignal(
                X: ball.CenterX,
                Y: ball.CenterY,
                Weight: _weights.ball,
                Source: "Ball"
            ));
        }

        // Low-priority object fallback when there is no face, person or ball
        if (faces.Count == 0 && persons.Count == 0 && balls.Count == 0 && lowPriorityObjects.Count > 0)
        {
            // Confidence times area favors large, certain objects over small, sharp ones. The
            // object uses the person weight because it stands in for a subject.
            var obj = lowPriorityObjects.OrderByDescending(o => o.Confidence * o.Area).First();
            signals.Add(new WeightedSignal(
                X: obj.CenterX,
                Y: obj.CenterY,
                Weight: _weights.person,
                Source: "Object"
            ));
        }

        // Subject size + position for looming fallback when no face focus exists
        if (!hasValidFaceFocus && mouthSize == 0)
        {
            // The looming zone falls back to the focused subject's box, in the same priority order
            // as the signals: tracked person, then raw person, ball and object.
            if (focusPerson != null)
            {
                var p = focusPerson.Detection;
                mouthSize = (p.X2 - p.X1) / 2f;
                mouthLeft = p.X1;
                mouthRight = p.X2;
            }
            else if (persons.Count > 0)
            {
                var p = SelectPersonByTalkingFace(persons, hasValidFaceFocus, faceFocusX, faceFocusY);
                mouthSize = (p.X2 - p.X1) / 2f;
                mouthLeft = p.X1;
                mouthRight = p.X2;
            }
            else if (balls.Count > 0)
            {
                var b = balls.OrderByDescending(b => b.Confidence).First();
                mouthSize = (b.X2 - b.X1) / 2f;
                mouthLeft = b.X1;
                mouthRight = b.X2;
            }
            else if (lowPriorityObjects.Count > 0)
            {
                var o = lowPriorityObjects.OrderByDescending(o => o.Confidence * o.Area).First();
                mouthSize = (o.X2 - o.X1) / 2f;
                mouthLeft = o.X1;
                mouthRight = o.X2;
            }
        }

        // ── Phase 6: Motion detection (result from Phase-1 parallel task) ──
        (float cx, float cy)? motion;
        if (motionTask != null)
        {
            // _landmarkService is available — awaiting parallel motion task result
            var (mResult, mTime) = motionTask.GetAwaiter().GetResult();
            motion = mResult;
            MotionTime += mTime;
        }
        else
        {
            // _landmarkService not available — run motion detection synchronously (fallback path)
            var motionSw = Stopwatch.GetTimestamp();
            // This runs after face focus on purpose, because DetectMotion replaces _previousFrame
            // with the current frame.
            motion = DetectMotion(frameData, width, height);
            MotionTime += Stopwatch.GetElapsedTime(motionSw);
        }

        if (motion != null)
        {
            signals.Add(new WeightedSignal(
                X: motion.Value.cx,
                Y: motion.Value.cy,
                Weight: _weights.motion,
                Source: "Motion"
            ));
        }

        if (previousFocus != null)
        {
            signals.Add(new WeightedSignal(
                X: previousFocus.X,
                Y: previousFocus.Y,
                Weight: _weights.persistence,
                Source: "Persistence"
            ));
        }

        FocusRegion focusRegion;
        FocusRegion focusRegionLooming;
        if (signals.Count == 0)
        {
            // With no signals, the crop centers on the frame with full confidence, a zero mouth
            // zone and zero snap priority.
            focusRegion = new FocusRegion(width / 2f, height / 2f, 1.0f, 0f, 0f);
            focusRegionLooming = focusRegion;
        }
        else
        {
            // Weighted average (includes motion as an equal signal)
            float totalWeight = signals.Sum(s => s.Weight);
            // This is the plain weighted mean. Example: Face weight 1 at x = 400 and Motion weight
            // 0.5 at x = 1000 give x = 600.
            float avgX = signals.Sum(s => s.X * s.Weight) / totalWeight;
            float avgY = signals.Sum(s => s.Y * s.Weight) / totalWeight;
            float maxWeight = signals.Max(s => s.Weight);

            // Snap priority: strongest signal, but penalize considerably when multi-face present
            // so camera centers between faces rather than jumping to looming speaker.
            float snapPriority = ComputeSnapPriority(signals);

            // Weighted average without motion — used for looming crop positioning
            var nonMotionSignals = signals.Where(s => s.Source != "Motion").ToList();
            float nonMotionWeight = nonMotionSignals.Sum(s => s.Weight);
            // The looming center ignores motion so that gestures do not pull the looming crop. If
            // motion is the only signal, it falls back to the full average.
            float lockX = nonMotionWeight > 0 ? nonMotionSignals.Sum(s => s.X * s.Weight) / nonMotionWeight : avgX;
            float lockY = nonMotionWeight > 0 ? nonMotionSignals.Sum(s => s.Y * s.Weight) / nonMotionWeight : avgY;

            // The cap matches the reduced multi-face weight, so multi-face frames without a talker
            // never snap harder than that.
            if (faces.Count > 1 && !faceFocusMultiTalking)
                snapPriority = Math.Min(snapPriority, _weights.face * 0.55f);

            // ── Write mouth zone to DetectionInfo for external crop enforcement ──
            // MouthSize = half-width needed around each center to cover mouthLeft..mouthRight
            float focusSnap = mouthSize;
            if (mouthSize > 0)
            {
                // The zone is converted to a half-width around the chosen center that still covers
                // mouthLeft..mouthRight. Example: left 800, right 1000 and avgX 850 give 150.
                mouthSize = Math.Max(avgX - mouthLeft, mouthRight - avgX);
                focusSnap = Math.Max(lockX - mouthLeft, mouthRight - lockX);
            }
            focusRegion = new FocusRegion(avgX, avgY, maxWeight, mouthSize, snapPriority);
            focusRegionLooming = new FocusRegion(lockX, lockY, maxWeight, focusSnap, snapPriority);
        }

        // Speaker focus: active talker's face center — used for looming crop positioning
        FocusRegion? faceFocusSpeaker = faceFocusMultiTalking
            ? new FocusRegion(faceFocusX, faceFocusY, focusRegion.Confidence, mouthSize, focusRegion.SnapPriority)
            : null;

        bool landmarksAvailable = _landmarkService?.IsAvailable == true;

        return new DetectionInfo(
            faces, faceTalkingFlags, faceTalkingScores, faceFocusMultiTalking,
            persons,
            motion,
            signals,
            focusRegion,
            allObjects,
            faceMarScores,
            balls,
            faceFocusSpeaker,
            focusRegionLooming,
            lowPriorityObjects,
            rejectedObjects,
            _focusPersonTrackId,
            trackedPersons,
            trackedBalls,
            landmarksAvailable);
    }

    /// <summary>
    /// BGRA → float32 NCHW letterbox preprocessing (bilinear resize, padding value 114).
    /// </summary>
    private static (DenseTensor<float> Tensor, PadInfo Pad) PreprocessForYolox(ReadOnlySpan<byte> bgra, int width, int height)
    {
        // The scale fits the whole frame inside 640x640 while keeping its aspect ratio. Example:
        // 1280x720 gives r = 0.5, a 640x360 image and padTop = 140.
        float r = Math.Min((float)ModelSize / width, (float)ModelSize / height);
        float inverseR = 1.0f / r;

        int newWidth = (int)(width * r);
        int newHeight = (int)(height * r);
        int padLeft = (ModelSize - newWidth) / 2;
        int padTop = (ModelSize - newHeight) / 2;

        var tensor = new DenseTensor<float>(new[] { 1, 3, ModelSize, ModelSize });
        var buffer = tensor.Buffer.Span;

        // The whole tensor is filled first so that the letterbox borders keep the padding value.
        // The loops below only write the resized image area.
        buffer.Fill(114.0f);  // default padding color

        // At scale 1 no resampling is needed. Channel c reads byte c of each pixel, so the tensor
        // keeps the source B, G, R order.
        if (Math.Abs(r - 1.0f) < 0.001f)   // exact match - simple copy
        {
            for (int c = 0; c < 3; c++)
            {
                int channelOffset = c;
                int bufferChannelOffset = c * ModelSize * ModelSize;

                for (int y = 0; y < newHeight; y++)
                {
                    int bufferPos = bufferChannelOffset + (y + padTop) * ModelSize + padLeft;
                    int bgraPos = y * width * 4;

                    for (int x = 0; x < newWidth; x++)
                    {
                        buffer[bufferPos + x] = bgra[bgraPos + x * 4 + channelOffset];
                    }
                }
            }
        }
        else
        {
            for (int c = 0; c < 3; c++)
            {
                int channelOffset = c;
                int bufferChannelOffset = c * ModelSize * ModelSize;

                for (int dy = 0; dy < newHeight; dy++)
                {
                    // Destination pixels are mapped back to source coordinates by 1/r. sy1 and sx1
                    // are clamped so that the last row and column reuse their own pixel instead of
                    // reading past the frame.
                    float sy = dy * inverseR;
                    int sy0 = Math.Min((int)sy, height - 1);
                    int sy1 = Math.Min(sy0 + 1, height - 1);
                    float dyWeight = sy - sy0;
                    float dyInverseWeight = 1.0f - dyWeight;

                    int yStart = dy + padTop;
                    int rowStart = bufferChannelOffset + yStart * ModelSize;

                    for (int dx = 0; dx < newWidth; dx++)
                    {
                        float sx = dx * inverseR;
                        int sx0 = Math.Min((int)sx, width - 1);
                        int sx1 = Math.Min(sx0 + 1, width - 1);
                        float dxWeight = sx - sx0;
                        float dxInverseWeight = 1.0f - dxWeight;

                        float p00 = bgra[(sy0 * width + sx0) * 4 + channelOffset];
                        float p01 = bgra[(sy0 * width + sx1) * 4 + channelOffset];
                        float p10 = bgra[(sy1 * width + sx0) * 4 + channelOffset];
                        float p11 = bgra[(sy1 * width + sx1) * 4 + channelOffset];

                        // These are the standard bilinear weights. The four weights always sum to
                        // 1, so the value stays within 0..255.
                        float val = p00 * dxInverseWeight * dyInverseWeight
                                  + p01 * dxWeight * dyInverseWeight
                                  + p10 * dxInverseWeight * dyWeight
                                  + p11 * dxWeight * dyWeight;

                        int xPos = dx + padLeft;
                        buffer[rowStart + xPos] = val;
                    }
                }
            }
        }

        // The scale and padding are returned so that detections can be mapped back to frame
        // coordinates.
        return (tensor, new PadInfo(r, padLeft, padTop));
    }

    private (List<Detection> Persons, List<Detection> Balls, List<Detection> LowPriority) RunPersonAndBallDetection(
        DenseTensor<float> inputTensor, PadInfo pad, int origW, int origH)
    {
        var inputName = _personSession!.InputNames[0];
        var inputs = new List<NamedOnnxValue> { NamedOnnxValue.CreateFromTensor(inputName, inputTensor) };

        using var results = _personSession!.Run(inputs);
        var output = results.First().AsTensor<float>();
        var dims = output.Dimensions;
        int numDetections = dims[1];

        var persons = new List<Detection>();
        var balls = new List<Detection>();
        var lowPriorityObjects = new List<Detection>();

        for (int i = 0; i < numDetections; i++)
        {
            float objConf = output[0, i, 4];
            if (objConf < ConfidenceThreshold) continue;

            // Find best class for this detection
            float personScore = objConf * output[0, i, 5]; // 5 = person class
            // Each output row holds cx, cy, w, h, objectness and then one score per class, so
            // class k sits at index 5 + k. Class scores are multiplied by objectness, which gives
            // the combined confidence that is compared against ConfidenceThreshold.
            float ballScore = objConf * output[0, i, 37];  // 37 = sports ball class (4 + 1 + 32)
            
            int bestClassId;
            float bestClassConf;

            // Person wins ties with ball. Low-priority classes are scored only when neither person
            // nor ball clears the threshold, so a box is never put in two lists.
            if (personScore >= ballScore && personScore >= ConfidenceThreshold)
            {
                bestClassId = PersonClassId;
                bestClassConf = personScore;
            }
            else if (ballScore >= ConfidenceThreshold)
            {
                bestClassId = SportsBallClassId;
                bestClassConf = ballScore;
            }
            else
            {
                // Check low-priority classes
                float maxOtherConf = 0f;
                int maxOtherClassId = -1;
                foreach (int otherClass in LowPriorityClassIds)
                {
                    // This uses the same 5 + class id offset as the person and ball scores. A
                    // low-priority box is kept only if its best class also clears
                    // ConfidenceThreshold.
                    float otherScore = objConf * output[0, i, 5 + otherClass];
                    if (otherScore > maxOtherConf)
                    {
                        maxOtherConf = otherScore;
                        maxOtherClassId = otherClass;
                    }
                }
                if (maxOtherConf < ConfidenceThreshold) continue;
                bestClassId = maxOtherClassId;
                bestClassConf = maxOtherConf;
            }

            float cx = output[0, i, 0];
            float cy = output[0, i, 1];
            float w = output[0, i, 2];
            float h = output[0, i, 3];

            // This undoes the letterbox by removing the padding and dividing by the scale.
            // Example: for a 1920x1080 frame, r = 640/1920 = 0.333 and padTop = (640 - 360)/2 =
            // 140, so a model y of 320 maps to (320 - 140)/0.333 = 540.
            float x1 = Math.Clamp((cx - w / 2f - pad.PadX) / pad.Scale, 0f, origW);
            float y1 = Math.Clamp((cy - h / 2f - pad.PadY) / pad.Scale, 0f, origH);
            float x2 = Math.Clamp((cx + w / 2f - pad.PadX) / pad.Scale, 0f, origW);
            float y2 = Math.Clamp((cy + h / 2f - pad.PadY) / pad.Scale, 0f, origH);

            // Clamping can collapse boxes that lie fully in the padding or off the frame to zero
            // width or height. Those boxes are dropped here.
            if (x2 <= x1 || y2 <= y1) continue;

            var det = new Detection(x1, y1, x2, y2, bestClassConf, bestClassId);
            if (bestClassId == PersonClassId) persons.Add(det);
            else if (bestClassId == SportsBallClassId) balls.Add(det);
            else lowPriorityObjects.Add(det);
        }

        // NMS runs per class list, so a person box never suppresses an overlapping ball box.
        return (NonMaxSuppression(persons), NonMaxSuppression(balls), NonMaxSuppression(lowPriorityObjects));
    }

    // High bitrate encoders produce noisy backgrounds that fool YOLO into detecting "objects"
    // (diamonds, window bits, chess boards, etc). Filter out small objects relative to the
    // largest — real objects in frame are always the dominant subject.

    /// <summary>
    /// Size-based false positive filter. Drops objects whose area is below
    /// 15% of the largest object's area.
    /// </summary>
    private static List<Detection> FilterByRelativeSize(List<Detection> objects, int frameIndex)
    {
        // Relative filters need something to compare against, so zero or one object is returned
        // unchanged.
        if (objects.Count <= 1) return objects;

        float maxArea = objects.Max(o => o.Area);
        // Example: with a largest area of 10000 px², anything under 1500 px² is dropped. The
        // largest object itself is always kept.
        float minAreaThreshold = maxArea * RelativeSizeRatio;

        var kept = new List<Detection>();
        foreach (var t in objects)
        {
            bool keep = t.Area >= minAreaThreshold;
            if (keep) kept.Add(t);
        }
        return kept;
    }

    /// <summary>
    /// Estimates region sharpness as the mean of the strongest quarter of green-channel
    /// gradients. Subsamples pixels for performance — we don't need pixel-perfect accuracy.
    /// </summary>
    private static float ComputeRegionSharpness(ReadOnlySpan<byte> bgra, int width, int height,
        Detection region)
    {
        // Inset by one pixel so that the x±1 and y±1 neighbors read below stay inside the frame.
        int x1 = Math.Clamp((int)region.X1 + 1, 1, width - 2);
        int y1 = Math.Clamp((int)region.Y1 + 1, 1, height - 2);
        int x2 = Math.Clamp((int)region.X2 - 1, 2, width - 1);
        int y2 = Math.Clamp((int)region.Y2 - 1, 2, height - 1);
        if (x2 <= x1 || y2 <= y1) return 0;

        const int SubSample = 2;
        var sums = new List<float>(((y2 - y1) / SubSample + 1) * ((x2 - x1) / SubSample + 1));

        for (int y = y1; y < y2; y += SubSample)
        {
            for (int x = x1; x < x2; x += SubSample)
            {
                // Byte offset +1 is the green channel of a 4-byte pixel.
                int left = bgra[(y * width + (x - 1)) * 4 + 1];
                int right = bgra[(y * width + (x + 1)) * 4 + 1];
                int up = bgra[((y - 1) * width + x) * 4 + 1];
                int down = bgra[((y + 1) * width + x) * 4 + 1];
                sums.Add(Math.Abs(right - left) + Math.Abs(down - up));
            }
        }

        if (sums.Count == 0) return 0;
        sums.Sort((a, b) => b.CompareTo(a));
        // Only the strongest quarter is averaged, with at least one sample, so flat areas inside
        // the box do not dilute edge sharpness. Example: 100 samples give the mean of the top 25.
        int top = Math.Max(1, sums.Count / 4);
        float total = 0;
        for (int i = 0; i < top; i++) total += sums[i];
        return total / top;
    }

    /// <summary>
    /// Filters objects by comparing each object's region sharpness against the
    /// sharpest object. If an object's sharpness is less than 30% of the best,
    /// it's dropped. This is content-aware: a blurry small rectangle gets rejected
    /// while a genuinely sharp small object is kept. When even the sharpest region
    /// is soft, everything is kept (codec noise makes the scores unreliable).
    /// </summary>
    private static List<Detection> FilterByRelativeSharpness(List<Detection> objects, ReadOnlySpan<byte> bgra,
        int width, int height, int frameIndex)
    {
        // Relative sharpness needs two or more objects, so zero or one object is returned
        // unchanged.
        if (objects.Count <= 1) return objects;

        var sharpnesses = new float[objects.Count];
        float maxSharpness = 0;
        for (int i = 0; i < objects.Count; i++)
        {
            sharpnesses[i] = ComputeRegionSharpness(bgra, width, height, objects[i]);
            if (sharpnesses[i] > maxSharpness) maxSharpness = sharpnesses[i];
        }

        // If even the best region is below MinSharpness, the ratios are not meaningful and nothing
        // is dropped.
        if (maxSharpness < MinSharpness) return objects; // all regions are soft — codec noise, keep everything

        // Example: best sharpness 80 gives a threshold of 24. The sharpest object always passes.
        float threshold = maxSharpness * RelativeSharpnessRatio;
        var kept = new List<Detection>();
        for (int i = 0; i < objects.Count; i++)
        {
            if (sharpnesses[i] >= threshold)
                kept.Add(objects[i]);
        }

        return kept;
    }

    /// <summary>
    /// Removes faces that aren't inside any detected person.
    /// YuNet often picks up faces on posters, screens, and TV — keep faces attached to
    /// actual people. Single faces and frames without persons pass through unchanged.
    /// </summary>
    private static List<Detection> FilterFacesWithoutPerson(List<Detection> faces, List<Detection> persons)
    {
        if (persons.Count == 0 || faces.Count <= 1) return faces;

        return faces.Where(face =>
            persons.Any(p =>
                face.CenterX >= p.X1 && face.CenterX <= p.X2 &&
                face.CenterY >= p.Y1 && face.CenterY <= p.Y2)
        ).ToList();
    }

    private static Detection SelectPersonByTalkingFace(List<Detection> persons, bool hasFaceFocus,
        float faceFocusX, float faceFocusY)
    {
        // A talking face chooses among several persons: first the largest person containing it,
        // then the person nearest horizontally. Otherwise the largest person is used.
        if (hasFaceFocus && persons.Count > 1)
        {
            var containing = persons
                .Where(p => faceFocusX >= p.X1 && faceFocusX <= p.X2 &&
                            faceFocusY >= p.Y1 && faceFocusY <= p.Y2)
                .OrderByDescending(p => p.Area)
                .FirstOrDefault();
            if (containing != null) return containing;
            return persons.OrderBy(p => Math.Abs(p.CenterX - faceFocusX)).First();
        }
        return persons.OrderByDescending(p => p.Area).First();
    }

    /// <summary>
    /// Picks the tracked person to follow: the current focus track if still present,
    /// else the person nearest the most confident ball, else the person containing the
    /// face focus, else the largest person.
    /// </summary>
    private TrackedDetection? SelectFocusPerson(List<TrackedDetection> trackedPersons, List<TrackedDetection> trackedBalls,
        bool hasFaceFocus, float faceFocusX, float faceFocusY, List<Detection> rawPersons)
    {
        if (trackedPersons.Count == 0) return null;

        // Keeping the existing track avoids jumping between people frame to frame. The other rules
        // apply only when that track is lost.
        if (_focusPersonTrackId.HasValue)
        {
            var current = trackedPersons.FirstOrDefault(t => t.TrackId == _focusPersonTrackId);
            if (current != null) return current;
        }

        // In ball mode, the person nearest the top ball by squared distance becomes the focus.
        if (_weights.ball > 0 && trackedBalls.Count > 0)
        {
            var topBall = trackedBalls.OrderByDescending(b => b.Detection.Confidence).First();
            float ballCx = topBall.Detection.CenterX;
            float ballCy = topBall.Detection.CenterY;
            return trackedPersons.OrderBy(p =>
            {
                float dx = p.Detection.CenterX - ballCx;
                float dy = p.Detection.CenterY - ballCy;
                return dx * dx + dy * dy;
            }).First();
        }

        if (hasFaceFocus && trackedPersons.Count > 1)
        {
            var containing = trackedPersons
                .Where(t => faceFocusX >= t.Detection.X1 && faceFocusX <= t.Detection.X2 &&
                            faceFocusY >= t.Detection.Y1 && faceFocusY <= t.Detection.Y2)
                .OrderByDescending(t => t.Detection.Area)
                .FirstOrDefault();
            if (containing != null) return containing;
        }

        return trackedPersons.OrderByDescending(t => t.Detection.Area).First();
    }

    /// <summary>Reset ByteTrackers for a new video segment (looper seek or segment restart).</summary>
    public void ResetTracking()
    {
        // Tracker IDs and all per-face history refer to the old footage, so everything is cleared
        // together.
        _personTracker.Reset();
        _ballTracker.Reset();
        _focusPersonTrackId = null;
        _faceTalkingScores.Clear();
        _faceMarHistory.Clear();
        _lastTalkingCenter = null;
        _pendingSwitchCenter = null;
        _pendingSwitchCount = 0;
    }

    /// <summary>
    /// Computes motion intensity for a subregion by comparing current frame to trailing frame.
    /// Higher value = more movement (lips apart vs lips together).
    /// </summary>
    private float ComputeRegionMotion(ReadOnlySpan<byte> currentFrame, int width, int height,
        float rx1, float ry1, float rx2, float ry2)
    {
        // Without a previous frame of the same size there is nothing to compare, so motion reads
        // as 0.
        if (_previousFrame == null) return 0f;
        if (_previousFrame.Length != currentFrame.Length) return 0f;

        // Clamp to frame bounds
        int cx1 = Math.Clamp((int)rx1, 0, width - 1);
        int cy1 = Math.Clamp((int)ry1, 0, height - 1);
        int cx2 = Math.Clamp((int)rx2, 0, width);
        int cy2 = Math.Clamp((int)ry2, 0, height);

        if (cx2 <= cx1 || cy2 <= cy1) return 0f;

        float diff = 0f;
        int count = 0;

        for (int y = cy1; y < cy2; y++)
        {
            for (int x = cx1; x < cx2; x++)
            {
                int offset = (y * width + x) * 4;
                diff += Math.Abs(currentFrame[offset] - _previousFrame[offset])
                      + Math.Abs(currentFrame[offset + 1] - _previousFrame[offset + 1])
                      + Math.Abs(currentFrame[offset + 2] - _previousFrame[offset + 2]);
                count++;
            }
        }

        if (count == 0) return 0f;
        // The sum is divided by the maximum possible difference, so the result is within 0..1.
        return diff / (count * 3 * 255f);  // normalized 0-1
    }

    /// <summary>
    /// Computes weighted face focus from YuNet detections.
    /// For single face: priority on that face.
    /// For multiple faces: priority on the face with the most lip movement (talking).
    /// Returns: (centerX, centerY, talkingFlags for HUD, focusMultiTalking, talkingScores, marScores, focus face).
    /// </summary>
    private (float faceX, float faceY, List<bool> talkingFlags, bool focusMultiTalking, List<float> talkingScores, List<float> marScores, Detection? focusDetection) ComputeMultiFaceFocus(
        List<Detection> faces, ReadOnlySpan<byte> frameData, int width, int height, int frameIndex = 0, int screenHeight = 0)
    {
        var talkingFlags = new List<bool>(faces.Count);
        var talkingScores = new List<float>(faces.Count);
        var marScores = new List<float>(faces.Count);

        // Wait for Silero VAD result before computing talking scores
        _vadService?.WaitForFrame(frameIndex);

        // Single face: just use it
        if (faces.Count == 1)
        {
            talkingFlags.Add(false);
            talkingScores.Add(0);
            marScores.Add(0);
            // A single face resets multi-face history so that old rivals cannot affect the next
            // multi-face frame.
            _lastTalkingCenter = (faces[0].CenterX, faces[0].CenterY);
            _faceTalkingScores.Clear();
            _faceMarHistory.Clear();

            // Only priority if face is not in an edge margin
            float margin = width * EdgeMarginFraction;
            float marginY = height * EdgeMarginFraction;
            // A face near any edge, or shorter than 10% of the frame height, is returned without
            // priority. Example: on 1920x1080, the center must be within 288..1632 horizontally
            // and 162..918 vertically.
            bool inEdgeMargin = faces[0].CenterX < margin || faces[0].CenterX > width - margin || faces[0].CenterY < marginY || faces[0].CenterY > height - marginY;
            bool isBigEnough = (faces[0].Y2 - faces[0].Y1) >= height * MinSingleFacePriorityHeightRatio;
            bool priority = !inEdgeMargin && isBigEnough;

            return (faces[0].CenterX, faces[0].CenterY, talkingFlags, priority, talkingScores, marScores, faces[0]);
        }

        // Multiple faces: use FaceMesh landmarks for mouth motion detection (MAR — mouth aspect ratio)
        // MAR = vertical lip distance / horizontal mouth width. Open mouth = high MAR, closed = low MAR.
        // This eliminates head-turn false positives since we look at face-relative geometry, not pixel diff.
        bool useLandmarks = _landmarkService?.IsAvailable == true;
        // Use 15% of width as matching radius — faces can shift between frames.
        float matchRadius = width * FaceMatchRadiusFraction;
        var newTalkingScores = new List<(float X, float Y, float Score)>();

        // --- Extract MAR from landmarks ---
        for (int i = 0; i < faces.Count; i++)
        {
            var marSw = Stopwatch.GetTimestamp();
            float marVal = useLandmarks
                ? _landmarkService!.ComputeMouthAspectRatio(frameData, width, height, faces[i])
                : 0f;
            MarTime += Stopwatch.GetElapsedTime(marSw);
            marScores.Add(marVal);
        }

        // --- Record MAR history per face ---
        var newMarHistory = new List<(float X, float Y, List<float> MarHistory)>();

        // For each face, compute how much its mouth has moved vs previous frames
        // A talking person has alternating open/close MAR values
        // A non-talking person (looking around, head turning) has steady low MAR
        var facesActivity = new float[faces.Count];
        if (useLandmarks)
        {
            for (int i = 0; i < faces.Count; i++)
            {
                var face = faces[i];
                // A face is matched to last frame's history by the nearest center within
                // matchRadius on each axis. An unmatched face starts a fresh history.
                var prevHistory = _faceMarHistory.Where(t =>
                    Math.Abs(t.X - face.CenterX) < matchRadius && Math.Abs(t.Y - face.CenterY) < matchRadius
                ).OrderBy(t =>
                    MathF.Pow(t.X - face.CenterX, 2) + MathF.Pow(t.Y - face.CenterY, 2)
                ).ToList();

                List<float> updatedMarHistory = new();
                if (prevHistory.Count > 0) updatedMarHistory = new(prevHistory[0].MarHistory);
                updatedMarHistory.Add(marScores[i]);

                // Keep MAR history sized to 8 frames
                while (updatedMarHistory.Count > MarHistoryLength) updatedMarHistory.RemoveAt(0);

                // Compute activity = mean absolute MAR change between consecutive frames
                // Lip flap creates larger MAR changes than head motion/turn
                if (updatedMarHistory.Count >= 2)
                {
                    float varSum = 0;
                    for (int j = 1; j < updatedMarHistory.Count; j++)
                        varSum += MathF.Abs(updatedMarHistory[j] - updatedMarHistory[j - 1]);
                    // Example: a history of 0.2, 0.3, 0.2 gives (0.1 + 0.1)/2 = 0.1.
                    facesActivity[i] = varSum / (updatedMarHistory.Count - 1);
                }

                newMarHistory.Add((face.CenterX, face.CenterY, updatedMarHistory));
            }
            _faceMarHistory = newMarHistory;
        }

        // --- Find single most active mouth (global best, not per-face threshold) ---
        int talkingFaceIdx = -1;
        if (useLandmarks)
        {
            // The search starts at MarActivityFloor, so when no mouth exceeds it no face is marked
            // talking and talkingFaceIdx stays -1.
            float bestActivity = MarActivityFloor;
            for (int i = 0; i < faces.Count; i++)
            {
                if (facesActivity[i] > bestActivity)
                {
                    bestActivity = facesActivity[i];
                    talkingFaceIdx = i;
                }
            }
        }

        // --- Compute per-face talking scores ---
        for (int i = 0; i < faces.Count; i++)
        {
            var face = faces[i];
            bool isTalking;
            float motionScore;

            if (useLandmarks)
            {
                isTalking = (i == talkingFaceIdx); // only top mouth gets talking + halo
                motionScore = facesActivity[i] > MarActivityFloor ? facesActivity[i] : 0; // show all activity values in HUD
            }
            else
            {
                float fh = face.Y2 - face.Y1;
                float fw = face.X2 - face.X1;
                float mouthVertical = face.Y1 + fh * 0.65f;
                float noseLeft = face.X1 + fw * 0.15f;
                float noseRight = face.X2 - fw * 0.15f;
                float noseMotion = ComputeRegionMotion(frameData, width, height, noseLeft, mouthVertical, noseRight, face.Y2);
                float foreheadBottom = face.Y1 + fh * 0.3f;
                float foreheadMotion = ComputeRegionMotion(frameData, width, height, face.X1, face.Y1, face.X2, foreheadBottom);
                float relativeMotion = noseMotion - foreheadMotion;
                motionScore = System.Math.Max(0, relativeMotion);
                // In the fallback, mouth-area motion must exceed forehead motion, which cancels
                // whole-head movement. It must also be moving in absolute terms.
                isTalking = relativeMotion > TalkingMotionThreshold && noseMotion > TalkingMinAbsoluteMotion;
            }

            // Multiply by VAD speech probability — if nobody is speaking, all scores drop together
            float speechProb = _vadService?.GetSpeechProbability(frameIndex) ?? 1.0f;
            motionScore *= speechProb;

            // Smooth with previous talking score (fading for non-talking, immediate activation for talking)
            float prevScore = 0;
            var nearby = _faceTalkingScores.Where(t =>
                Math.Abs(t.X - face.CenterX) < matchRadius && Math.Abs(t.Y - face.CenterY) < matchRadius
            ).OrderBy(t => MathF.Pow(t.X - face.CenterX, 2) + MathF.Pow(t.Y - face.CenterY, 2)).ToList();
            if (nearby.Count > 0) prevScore = nearby[0].Score;

            // This is an exponential smoothing step. A constant motion m converges to m, because
            // 0.2/(1 - 0.8) = 1, while a silent face decays by 20% per frame.
            float newScore = prevScore * 0.8f + motionScore * TalkingScoreAlpha;

            // Marked talking only if the single most active mouth in the frame
            talkingFlags.Add(isTalking);
            talkingScores.Add(newScore);
            newTalkingScores.Add((face.CenterX, face.CenterY, newScore));
        }

        _faceTalkingScores = newTalkingScores;

        // --- Target-lock: decide on ONE talking face only when there's a clear winner ---
        // Threshold-crossing alone causes label oscillation between two rivals whose scores
        // hover around the same value. Instead, the winner is the face with the MAXIMUM score.
        // We only accept the winner when it's substantially above the runner-up (margin check).
        // When the winner is ambiguous, fall back to last-known focus to prevent centroid-jump.
        // Faces too small to be a talker are ignored.
        float minFaceHeight = screenHeight > 0 ? screenHeight * MinTalkerFaceHeightRatio : 0;
        int talkingIdx = -1;
        float bestScore = 0;
        float runnerUpScore = 0;
        for (int i = 0; i < talkingScores.Count; i++)
        {
            if (faces[i].Y2 - faces[i].Y1 < minFaceHeight) continue;
            if (talkingScores[i] > bestScore)
            {
                runnerUpScore = bestScore;
                bestScore = talkingScores[i];
                talkingIdx = i;
            }
            else if (talkingScores[i] > runnerUpScore)
            {
                runnerUpScore = talkingScores[i];
            }
        }
        // If every face was too small, index 0 is used, but bestScore stays 0 so clearWinner is
        // false.
        if (talkingIdx < 0) talkingIdx = 0;

        // Winner acceptance: score must be clearly above runner-up and above noise floor
        bool clearWinner = bestScore > TalkingWinThreshold
            && (runnerUpScore < 0.0001f || bestScore >= runnerUpScore * TalkingWinMargin);

        if (clearWinner)
        {
            // There's a clear winner — move focus to their mouth only when they clearly beat last focus
            var winner = faces[talkingIdx];

            // Check if we're already focused on this face
            bool alreadyFocused = _lastTalkingCenter.HasValue &&
                MathF.Pow(winner.CenterX - _lastTalkingCenter.Value.X, 2) +
                MathF.Pow(winner.CenterY - _lastTalkingCenter.Value.Y, 2) < matchRadius * matchRadius;

            // With no previous talker, or when the winner is the current one, focus moves
            // immediately.
            if (alreadyFocused || !_lastTalkingCenter.HasValue)
            {
                // Keep current focus or first talker — no switch hesitation needed
                _pendingSwitchCount = 0;
                _pendingSwitchCenter = null;
                _lastTalkingCenter = (winner.CenterX, winner.CenterY);
                return (winner.CenterX, winner.CenterY, talkingFlags, faceFocusMultiTalking: true, talkingScores, marScores, winner);
            }

            // Candidate switch — check if previous last-focused face still exists with a score
            float lastFocusScore = 0;
            for (int i = 0; i < faces.Count; i++)
            {
                // This finds the score of whichever other face sits where the previous talker was.
                if (i == talkingIdx) continue; // skip the winner — we're comparing with the previous focus
                if (MathF.Pow(faces[i].CenterX - _lastTalkingCenter!.Value.X, 2) +
                    MathF.Pow(faces[i].CenterY - _lastTalkingCenter!.Value.Y, 2) < matchRadius * matchRadius)
                {
                    lastFocusScore = talkingScores[i];
                    break;
                }
            }

            // If the previous talker is quiet or missing, waiting would only delay the cut.
            if (lastFocusScore < TalkingWinThreshold)
            {
                // Previous focus is silent or gone — switch immediately
                _pendingSwitchCount = 0;
                _pendingSwitchCenter = null;
                _lastTalkingCenter = (winner.CenterX, winner.CenterY);
                return (winner.CenterX, winner.CenterY, talkingFlags, faceFocusMultiTalking: true, talkingScores, marScores, winner);
            }

            // Switch hesitation: require winner to hold for N consecutive frames before jumping
            if (_pendingSwitchCenter.HasValue &&
                MathF.Pow(winner.CenterX - _pendingSwitchCenter.Value.X, 2) +
                MathF.Pow(winner.CenterY - _pendingSwitchCenter.Value.Y, 2) < matchRadius * matchRadius)
            {
                // Same pending candidate — increment count
                _pendingSwitchCount++;
            }
            else
            {
                // New pending candidate — start counting
                _pendingSwitchCenter = (winner.CenterX, winner.CenterY);
                _pendingSwitchCount = 1;
            }

            // A challenger must hold the lead for SpeakerSwitchConfirmFrames consecutive frames.
            // Losing the lead for a frame leaves the count, but a different challenger restarts it
            // at 1.
            if (_pendingSwitchCount >= SpeakerSwitchConfirmFrames)
            {
                _pendingSwitchCount = 0;
                _pendingSwitchCenter = null;
                _lastTalkingCenter = (winner.CenterX, winner.CenterY);
                return (winner.CenterX, winner.CenterY, talkingFlags, faceFocusMultiTalking: true, talkingScores, marScores, winner);
            }
        }

        // No clear winner — or speaker switch not yet confirmed — hold last focus
        if (_lastTalkingCenter.HasValue)
        {
            // The held focus follows the face nearest the last center, so a slowly moving talker
            // stays locked.
            var nearest = faces.OrderBy(f => MathF.Pow(f.CenterX - _lastTalkingCenter!.Value.X, 2) +
                                             MathF.Pow(f.CenterY - _lastTalkingCenter!.Value.Y, 2)).First();
            _lastTalkingCenter = (nearest.CenterX, nearest.CenterY);
            return (nearest.CenterX, nearest.CenterY, talkingFlags, faceFocusMultiTalking: false, talkingScores, marScores, nearest);
        }

        // With no history at all, the largest face is taken as the focus.
        var closest = faces.OrderByDescending(f => (f.X2 - f.X1) * (f.Y2 - f.Y1)).First();
        _lastTalkingCenter = (closest.CenterX, closest.CenterY);
        return (closest.CenterX, closest.CenterY, talkingFlags, faceFocusMultiTalking: false, talkingScores, marScores, closest);
    }

    /// <summary>
    /// Frame differencing over 8x8 blocks.
    /// Returns the motion-weighted centroid of changed blocks, or null when there is too little motion.
    /// </summary>
    private (float cx, float cy)? DetectMotion(ReadOnlySpan<byte> currentFrame, int width, int height)
    {
        if (_previousFrame == null || _previousFrame.Length != currentFrame.Length)
        {
            // On the first frame, or after a size change, the frame is only stored and no motion
            // is reported.
            _previousFrame = currentFrame.ToArray();
            return null;
        }

        float totalMotion = 0;
        float weightedX = 0;
        float weightedY = 0;

        int gridW = width / 8;
        int gridH = height / 8;

        for (int by = 0; by < gridH; by++)
        {
            for (int bx = 0; bx < gridW; bx++)
            {
                float blockDiff = 0;
                int py = by * 8;
                int px = bx * 8;

                for (int y = 0; y < 8; y++)
                {
                    int rowOffset = ((py + y) * width + px) * 4;
                    for (int x = 0; x < 8; x++)
                    {
                        int offset = rowOffset + x * 4;
                        blockDiff += Math.Abs(currentFrame[offset] - _previousFrame[offset])
                                   + Math.Abs(currentFrame[offset + 1] - _previousFrame[offset + 1])
                                   + Math.Abs(currentFrame[offset + 2] - _previousFrame[offset + 2]);
                    }
                }

                // The block difference is normalized to 0..1, and blocks under 5% change are
                // ignored as noise.
                blockDiff /= (8 * 8 * 3 * 255f);
                if (blockDiff > MarNoiseFloor)  // noise floor
                {
                    totalMotion += blockDiff;
                    // Each block is weighted at its center pixel, 4 px in from its corner.
                    weightedX += (bx * 8 + 4) * blockDiff;
                    weightedY += (by * 8 + 4) * blockDiff;
                }
            }
        }

        // The frame is stored after the comparison, so the next call compares against this frame.
        _previousFrame = currentFrame.ToArray();

        // Example: two blocks at 0.06 each total 0.12 and produce a centroid, while a single such
        // block does not.
        if (totalMotion > 0.1f)
        {
            return (weightedX / totalMotion, weightedY / totalMotion);
        }

        return null;
    }

    /// <summary>
    /// Snap priority: weight of the strongest real detection signal.
    /// </summary>
    private static float ComputeSnapPriority(List<WeightedSignal> signals)
    {
        float maxPriority = 0f;

        foreach (var signal in signals)
        {
            // Persistence and Motion are fallback signals — they don't indicate
            // confident detection, so they shouldn't raise snap priority and
            // lock the composition. Only real detections should drive snap priority.
            if (signal.Source == "Persistence" || signal.Source == "Motion")
                continue;

            if (signal.Weight > maxPriority)
                maxPriority = signal.Weight;
        }

        return maxPriority;
    }

    internal static List<Detection> NonMaxSuppression(List<Detection> detections, float iouThreshold = NmsIouThreshold)
    {
        if (detections.Count == 0) return detections;

        // This is greedy NMS: the highest confidence box survives, and any lower box overlapping
        // it by more than the IoU threshold is dropped.
        var sorted = detections.OrderByDescending(d => d.Confidence).ToList();
        var keep = new List<Detection>();
        var suppressed = new bool[sorted.Count];

        for (int i = 0; i < sorted.Count; i++)
        {
            if (suppressed[i]) continue;
            keep.Add(sorted[i]);

            for (int j = i + 1; j < sorted.Count; j++)
            {
                if (suppressed[j]) continue;
                if (ComputeIoU(sorted[i], sorted[j]) > iouThreshold)
                    suppressed[j] = true;
            }
        }

        return keep;
    }

    private static float ComputeIoU(Detection a, Detection b)
    {
        float x1 = Math.Max(a.X1, b.X1);
        float y1 = Math.Max(a.Y1, b.Y1);
        float x2 = Math.Min(a.X2, b.X2);
        float y2 = Math.Min(a.Y2, b.Y2);
        float inter = Math.Max(0, x2 - x1) * Math.Max(0, y2 - y1);
        float union = a.Area + b.Area - inter;
        // Degenerate boxes with zero union give an IoU of 0, so they never suppress one another.
        return union > 0 ? inter / union : 0;
    }

    // COCO class name lookup for detection HUD display
    internal static readonly Dictionary<int, string> CocoClassNames = new()
    {
        [1] = "bicycle", [2] = "car", [3] = "motorcycle", [4] = "airplane", [5] = "bus",
        [6] = "train", [7] = "truck", [8] = "boat",
        [14] = "bird", [15] = "cat", [16] = "dog", [17] = "horse", [18] = "sheep",
        [19] = "cow", [20] = "elephant", [21] = "bear", [22] = "zebra", [23] = "giraffe",
        [32] = "sports ball", [54] = "donut", [55] = "cake", [200] = "text"
    };

    public void Dispose()
    {
        _faceDetectionService?.Dispose();
        _personSession?.Dispose();
        _landmarkService?.Dispose();
        _textDetectionService?.Dispose();
    }
    /// <summary>Motion noise floor value.</summary>
    private const float MarNoiseFloor = 0.05f;
    /// <summary>MAR history length for activity computation.</summary>
    private const int MarHistoryLength = 8;
    /// <summary>Minimum MAR activity to consider someone actively speaking.</summary>
    private const float MarActivityFloor = 0.01f;
    /// <summary>Frames of persistent new-winner before confirming speaker switch from recent speaker.</summary>
    private const int SpeakerSwitchConfirmFrames = 10;
    /// <summary>Track last overall winner speaker for switch hesitation.</summary>
    private (float X, float Y)? _lastTalkingCenter;
    /// <summary>Candidate pending speaker switch — counts consecutive frames new winner holds.</summary>
    private (float X, float Y)? _pendingSwitchCenter;
    private int _pendingSwitchCount;
    private int? _focusPersonTrackId;

}
