/*
 * Wraps a native asset reader so managed code can open a media path, track progress and indexing,
 * and create video, audio and subtitle readers for its tracks. Each instance holds a native
 * pointer in swigCPtr and passes an upcast view of it to the base class. Nearly every method
 * forwards to a ModulePINVOKE entry point, wraps any returned pointer in a managed object, and
 * then rethrows any exception the native side left pending. The static helpers act on audio
 * compositions or mixers handed in by the caller and use no reader instance. Dispose frees the
 * native object once, under a lock, if the wrapper owns it.
 */
namespace Obratia.Dib {
    public class CAssetReader2 : CProperties {
        /// <summary>
        /// Pointer to the native reader as this derived type. The base class holds a separate
        /// upcast pointer, so this field is what every CAssetReader2_* call receives. It is reset
        /// to a zero handle after disposal.
        /// </summary>
        private System.Runtime.InteropServices.HandleRef swigCPtr;

        /// <summary>
        /// The base receives the pointer after CAssetReader2_SWIGUpcast while this class keeps the
        /// raw pointer, so the two views can differ. cMemoryOwn set to true means Dispose will call
        /// delete_CAssetReader2 on the pointer.
        /// </summary>
        public CAssetReader2(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAssetReader2_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        /// <summary>
        /// Gives native calls a handle for a wrapper that may be null: a null object becomes a
        /// HandleRef with IntPtr.Zero, so the native side receives a null pointer rather than a
        /// NullReferenceException being raised here.
        /// </summary>
        public static System.Runtime.InteropServices.HandleRef getCPtr(CAssetReader2 obj) {
            return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// The zero-handle check makes a second Dispose call skip the native delete. swigCMemOwn is
        /// cleared before delete_CAssetReader2 runs, so the delete cannot be repeated for this
        /// wrapper. base.Dispose runs on every call, even when the handle was already zero. The
        /// lock on this keeps two threads from both passing the handle check and deleting the same
        /// native object.
        /// </summary>
        protected override void Dispose(bool disposing) {
            lock(this) {
                if(swigCPtr.Handle != System.IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        ModulePINVOKE.delete_CAssetReader2(swigCPtr);
                    }
                    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
                }
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// The body is empty, so callers in this class that pass their result through it get the
        /// same reference back, null included.
        /// </summary>
        static public void AutoUpcast(ref CAssetReader2 dibObject) {
            
        }

        /// <summary>
        /// A null input returns null without any native call. Acquire runs on the source object
        /// before a new owning wrapper is built over its interface pointer, and that wrapper's
        /// Dispose later calls delete_CAssetReader2 on the pointer.
        /// </summary>
        static public CAssetReader2 Upcast(CObject dibObject) {
            if (dibObject == null) return null;
            dibObject.Acquire();
            CAssetReader2 derivedObject = new CAssetReader2(dibObject.GetInterfaceCPtr().Handle, true);
            AutoUpcast(ref derivedObject);
            return derivedObject;
        }

        /// <summary>
        /// Each read calls Module.DebugProperties.Create with this instance and returns the result
        /// as a plain object.
        /// </summary>
        public object DebugProperties {
            get {
                return Module.DebugProperties.Create(this);
            } 
        }

      /// <summary>
      /// Static factory: a zero pointer from CAssetReader2_Create yields null instead of a wrapper.
      /// The wrapper is built before the pending-exception check, so when that check throws, the
      /// caller never receives the new object.
      /// </summary>
      public static CAssetReader2 Create(CString path) {
        global::System.IntPtr cPtr = ModulePINVOKE.CAssetReader2_Create(CString.getCPtr(path));
        CAssetReader2 ret = (cPtr == global::System.IntPtr.Zero) ? null : new CAssetReader2(cPtr, true);
          AutoUpcast(ref ret);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Creates the native object through new_CAssetReader2 and takes ownership. The
      /// pending-exception check runs only after the chained constructor has stored the pointer.
      /// </summary>
      public CAssetReader2() : this(ModulePINVOKE.new_CAssetReader2(), true) {
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// Opens the given path on an existing instance, which is an alternative to Create. The
      /// outcome comes back as a Result built from the native return value rather than as a bool.
      /// </summary>
      public Result Open(CString path) {
        Result ret = new Result(ModulePINVOKE.CAssetReader2_Open(swigCPtr, CString.getCPtr(path)), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Returns null when the native side gives back a zero pointer. Otherwise it returns a new
      /// CString wrapper over that pointer, created with the same true flag this class's
      /// constructor uses for ownership.
      /// </summary>
      public CString GetPath() {
        global::System.IntPtr cPtr = ModulePINVOKE.CAssetReader2_GetPath(swigCPtr);
        CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
          CString.AutoUpcast(ref ret);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// The context pointer goes to native unchanged next to the callback. This wrapper does not
      /// read, keep or free it, so the caller is responsible for keeping whatever it points to
      /// valid.
      /// </summary>
      public void EnableAudioAnalysis(SWIGTYPE_p_f_p_void__void completionFunc, global::System.IntPtr context) {
        ModulePINVOKE.CAssetReader2_EnableAudioAnalysis(swigCPtr, SWIGTYPE_p_f_p_void__void.getCPtr(completionFunc), context);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// Like EnableAudioAnalysis, this only forwards the callback handle and the opaque context
      /// pointer. Nothing is stored on the managed side.
      /// </summary>
      public void SetProgressFunction(SWIGTYPE_p_f_double_long_p_void__void progressFunc, global::System.IntPtr context) {
        ModulePINVOKE.CAssetReader2_SetProgressFunction(swigCPtr, SWIGTYPE_p_f_double_long_p_void__void.getCPtr(progressFunc), context);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// Registers a native hook that receives a CString. The managed wrapper neither checks nor
      /// keeps the callback.
      /// </summary>
      public void SetPrepareToOpenFileFunction(SWIGTYPE_p_f_p_Obratia__Dib__CString_p_Void__Obratia__Dib__Result openFileFunc, global::System.IntPtr context) {
        ModulePINVOKE.CAssetReader2_SetPrepareToOpenFileFunction(swigCPtr, SWIGTYPE_p_f_p_Obratia__Dib__CString_p_Void__Obratia__Dib__Result.getCPtr(openFileFunc), context);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// Reports the native indexer state as a bool. The static IndexerActive and IndexerDone
      /// values at the end of the class are separate integer constants.
      /// </summary>
      public bool GetIndexerFinished() {
        bool ret = ModulePINVOKE.CAssetReader2_GetIndexerFinished(swigCPtr);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// The position is passed to native as a double without any range check. The outcome is
      /// returned as a Result, and a native failure that leaves an exception pending throws here
      /// instead.
      /// </summary>
      public Result Advance(double position) {
        Result ret = new Result(ModulePINVOKE.CAssetReader2_Advance(swigCPtr, position), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Both duration getters return the native double unchanged. GetEstimatedMaxDuration is a
      /// separate native call from GetDuration, so their values can differ.
      /// </summary>
      public double GetDuration() {
        double ret = ModulePINVOKE.CAssetReader2_GetDuration(swigCPtr);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      public double GetEstimatedMaxDuration() {
        double ret = ModulePINVOKE.CAssetReader2_GetEstimatedMaxDuration(swigCPtr);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// The count and the indexer getter below it go to native independently. GetVideoIndexer does
      /// not check its index against this count on the managed side.
      /// </summary>
      public int GetVideoMediaCount() {
        int ret = ModulePINVOKE.CAssetReader2_GetVideoMediaCount(swigCPtr);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// A zero pointer for the index becomes null, so callers must test for null as well as catch
      /// the pending-exception throw.
      /// </summary>
      public CVideoIndexer GetVideoIndexer(int index) {
        global::System.IntPtr cPtr = ModulePINVOKE.CAssetReader2_GetVideoIndexer(swigCPtr, index);
        CVideoIndexer ret = (cPtr == global::System.IntPtr.Zero) ? null : new CVideoIndexer(cPtr, true);
          CVideoIndexer.AutoUpcast(ref ret);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// The audio count pairs with GetAudioIndexer in the same way as the video pair, with no
      /// managed-side bounds check.
      /// </summary>
      public int GetAudioMediaCount() {
        int ret = ModulePINVOKE.CAssetReader2_GetAudioMediaCount(swigCPtr);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Returns null when the native side gives no indexer for the index.
      /// </summary>
      public CAudioIndexer GetAudioIndexer(int index) {
        global::System.IntPtr cPtr = ModulePINVOKE.CAssetReader2_GetAudioIndexer(swigCPtr, index);
        CAudioIndexer ret = (cPtr == global::System.IntPtr.Zero) ? null : new CAudioIndexer(cPtr, true);
          CAudioIndexer.AutoUpcast(ref ret);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// The subtitle count pairs with GetSubtitleIndexer, following the same pattern as the audio
      /// and video pairs.
      /// </summary>
      public int GetSubtitleMediaCount() {
        int ret = ModulePINVOKE.CAssetReader2_GetSubtitleMediaCount(swigCPtr);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      public CSubtitleIndexer GetSubtitleIndexer(int index) {
        global::System.IntPtr cPtr = ModulePINVOKE.CAssetReader2_GetSubtitleIndexer(swigCPtr, index);
        CSubtitleIndexer ret = (cPtr == global::System.IntPtr.Zero) ? null : new CSubtitleIndexer(cPtr, true);
          CSubtitleIndexer.AutoUpcast(ref ret);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Blocks for up to the given number of milliseconds inside the native call. The bool it
      /// returns is passed back as is, and no timeout handling happens here.
      /// </summary>
      public bool WaitForMedia(int milliseconds) {
        bool ret = ModulePINVOKE.CAssetReader2_WaitForMedia(swigCPtr, milliseconds);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Begin and End are separate native calls that each return a Result. The wrapper does not
      /// track or enforce pairing between them.
      /// </summary>
      public Result Begin() {
        Result ret = new Result(ModulePINVOKE.CAssetReader2_Begin(swigCPtr), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      public Result End() {
        Result ret = new Result(ModulePINVOKE.CAssetReader2_End(swigCPtr), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Forwards the target path to native. A null path reaches native as a zero pointer only if
      /// CString.getCPtr maps null the way this class's getCPtr does.
      /// </summary>
      public Result Save(CString path) {
        Result ret = new Result(ModulePINVOKE.CAssetReader2_Save(swigCPtr, CString.getCPtr(path)), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Each Create*Reader method builds a new owning wrapper around a fresh native pointer,
      /// returns null for a zero pointer, and throws if an exception is pending. The caller must
      /// dispose what it receives.
      /// </summary>
      public CAssetVideoIndexer CreateCompressedVideoReader(int index) {
        global::System.IntPtr cPtr = ModulePINVOKE.CAssetReader2_CreateCompressedVideoReader(swigCPtr, index);
        CAssetVideoIndexer ret = (cPtr == global::System.IntPtr.Zero) ? null : new CAssetVideoIndexer(cPtr, true);
          CAssetVideoIndexer.AutoUpcast(ref ret);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Same pattern as the compressed reader, but the result is a decompressor type.
      /// </summary>
      public CAssetVideoDecompressor CreateDecompressedVideoReader(int index) {
        global::System.IntPtr cPtr = ModulePINVOKE.CAssetReader2_CreateDecompressedVideoReader(swigCPtr, index);
        CAssetVideoDecompressor ret = (cPtr == global::System.IntPtr.Zero) ? null : new CAssetVideoDecompressor(cPtr, true);
          CAssetVideoDecompressor.AutoUpcast(ref ret);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Uses a separate native entry point from the compressed and decompressed readers and
      /// returns a CAssetVideoReader.
      /// </summary>
      public CAssetVideoReader CreateComposedVideoReader(int index) {
        global::System.IntPtr cPtr = ModulePINVOKE.CAssetReader2_CreateComposedVideoReader(swigCPtr, index);
        CAssetVideoReader ret = (cPtr == global::System.IntPtr.Zero) ? null : new CAssetVideoReader(cPtr, true);
          CAssetVideoReader.AutoUpcast(ref ret);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Audio counterpart of CreateCompressedVideoReader. The index goes straight to native.
      /// </summary>
      public CAssetAudioIndexer CreateCompressedAudioReader(int index) {
        global::System.IntPtr cPtr = ModulePINVOKE.CAssetReader2_CreateCompressedAudioReader(swigCPtr, index);
        CAssetAudioIndexer ret = (cPtr == global::System.IntPtr.Zero) ? null : new CAssetAudioIndexer(cPtr, true);
          CAssetAudioIndexer.AutoUpcast(ref ret);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

    /// <summary>
    /// The one-argument overload maps to native __SWIG_0, while the three-argument overload below
    /// maps to __SWIG_1. C# picks between them by argument count.
    /// </summary>
    public CAssetAudioDecompressor CreateDecompressedAudioReader(int index) {
        global::System.IntPtr cPtr = ModulePINVOKE.CAssetReader2_CreateDecompressedAudioReader__SWIG_0(swigCPtr, index);
        CAssetAudioDecompressor ret = (cPtr == global::System.IntPtr.Zero) ? null : new CAssetAudioDecompressor(cPtr, true);
          CAssetAudioDecompressor.AutoUpcast(ref ret);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// format and sampleRate pass to native without any managed validation, so an unsupported
      /// combination is reported only as a null result or a pending-exception throw.
      /// </summary>
      public CAssetAudioDecompressor CreateDecompressedAudioReader(int index, uint format, int sampleRate) {
        global::System.IntPtr cPtr = ModulePINVOKE.CAssetReader2_CreateDecompressedAudioReader__SWIG_1(swigCPtr, index, format, sampleRate);
        CAssetAudioDecompressor ret = (cPtr == global::System.IntPtr.Zero) ? null : new CAssetAudioDecompressor(cPtr, true);
          CAssetAudioDecompressor.AutoUpcast(ref ret);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Builds a composition over an existing decompressor, which is passed by its native handle.
      /// The returned composition is a separate owning wrapper.
      /// </summary>
      public CAssetAudioComposition CreateCompositionAudioReader(CAssetAudioDecompressor reader) {
        global::System.IntPtr cPtr = ModulePINVOKE.CAssetReader2_CreateCompositionAudioReader(swigCPtr, CAssetAudioDecompressor.getCPtr(reader));
        CAssetAudioComposition ret = (cPtr == global::System.IntPtr.Zero) ? null : new CAssetAudioComposition(cPtr, true);
          CAssetAudioComposition.AutoUpcast(ref ret);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Takes no track index, unlike the overloads that take one. Only the sample rate is passed.
      /// </summary>
      public CAssetAudioComposition CreateDecompressedStereoFloat32AudioReader(int sampleRate) {
        global::System.IntPtr cPtr = ModulePINVOKE.CAssetReader2_CreateDecompressedStereoFloat32AudioReader(swigCPtr, sampleRate);
        CAssetAudioComposition ret = (cPtr == global::System.IntPtr.Zero) ? null : new CAssetAudioComposition(cPtr, true);
          CAssetAudioComposition.AutoUpcast(ref ret);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// This overload has no index and maps to __SWIG_0. The overload below adds an index and maps
      /// to __SWIG_1.
      /// </summary>
      public CAssetAudioComposition CreateDecompressedStereoAudioReader(uint format, int sampleRate) {
        global::System.IntPtr cPtr = ModulePINVOKE.CAssetReader2_CreateDecompressedStereoAudioReader__SWIG_0(swigCPtr, format, sampleRate);
        CAssetAudioComposition ret = (cPtr == global::System.IntPtr.Zero) ? null : new CAssetAudioComposition(cPtr, true);
          CAssetAudioComposition.AutoUpcast(ref ret);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// The index comes first, then format and sample rate, matching the order of the native
      /// call's arguments.
      /// </summary>
      public CAssetAudioComposition CreateDecompressedStereoAudioReader(int index, uint format, int sampleRate) {
        global::System.IntPtr cPtr = ModulePINVOKE.CAssetReader2_CreateDecompressedStereoAudioReader__SWIG_1(swigCPtr, index, format, sampleRate);
        CAssetAudioComposition ret = (cPtr == global::System.IntPtr.Zero) ? null : new CAssetAudioComposition(cPtr, true);
          CAssetAudioComposition.AutoUpcast(ref ret);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// The mono reader takes format and sample rate but no index. The Float32 mono variant below
      /// takes an index and sample rate but no format.
      /// </summary>
      public CAssetAudioComposition CreateDecompressedMonoAudioReader(uint format, int sampleRate) {
        global::System.IntPtr cPtr = ModulePINVOKE.CAssetReader2_CreateDecompressedMonoAudioReader(swigCPtr, format, sampleRate);
        CAssetAudioComposition ret = (cPtr == global::System.IntPtr.Zero) ? null : new CAssetAudioComposition(cPtr, true);
          CAssetAudioComposition.AutoUpcast(ref ret);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Unlike CreateDecompressedStereoFloat32AudioReader, this method takes a track index.
      /// </summary>
      public CAssetAudioComposition CreateDecompressedMonoFloat32AudioReader(int index, int sampleRate) {
        global::System.IntPtr cPtr = ModulePINVOKE.CAssetReader2_CreateDecompressedMonoFloat32AudioReader(swigCPtr, index, sampleRate);
        CAssetAudioComposition ret = (cPtr == global::System.IntPtr.Zero) ? null : new CAssetAudioComposition(cPtr, true);
          CAssetAudioComposition.AutoUpcast(ref ret);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// The int overload maps to __SWIG_0. The overload taking a CAssetSubtitleReader further down
      /// maps to __SWIG_1.
      /// </summary>
      public CAssetSubtitleConverter CreateSubtitleConverter(int index) {
        global::System.IntPtr cPtr = ModulePINVOKE.CAssetReader2_CreateSubtitleConverter__SWIG_0(swigCPtr, index);
        CAssetSubtitleConverter ret = (cPtr == global::System.IntPtr.Zero) ? null : new CAssetSubtitleConverter(cPtr, true);
          CAssetSubtitleConverter.AutoUpcast(ref ret);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Uses its own native entry point but returns the same CAssetSubtitleConverter type as
      /// CreateSubtitleConverter.
      /// </summary>
      public CAssetSubtitleConverter CreateCaptionConverter(int index) {
        global::System.IntPtr cPtr = ModulePINVOKE.CAssetReader2_CreateCaptionConverter(swigCPtr, index);
        CAssetSubtitleConverter ret = (cPtr == global::System.IntPtr.Zero) ? null : new CAssetSubtitleConverter(cPtr, true);
          CAssetSubtitleConverter.AutoUpcast(ref ret);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// The subtitle indexer and caption indexer factories follow the same pattern with different
      /// wrapper types.
      /// </summary>
      public CAssetSubtitleIndexer CreateSubtitleIndexer(int index) {
        global::System.IntPtr cPtr = ModulePINVOKE.CAssetReader2_CreateSubtitleIndexer(swigCPtr, index);
        CAssetSubtitleIndexer ret = (cPtr == global::System.IntPtr.Zero) ? null : new CAssetSubtitleIndexer(cPtr, true);
          CAssetSubtitleIndexer.AutoUpcast(ref ret);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Returns null for a zero native pointer, like the other factories.
      /// </summary>
      public CAssetCaptionIndexer CreateCaptionIndexer(int index) {
        global::System.IntPtr cPtr = ModulePINVOKE.CAssetReader2_CreateCaptionIndexer(swigCPtr, index);
        CAssetCaptionIndexer ret = (cPtr == global::System.IntPtr.Zero) ? null : new CAssetCaptionIndexer(cPtr, true);
          CAssetCaptionIndexer.AutoUpcast(ref ret);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Builds a converter from an existing subtitle reader passed by its native handle instead of
      /// from a track index.
      /// </summary>
      public CAssetSubtitleConverter CreateSubtitleConverter(CAssetSubtitleReader reader) {
        global::System.IntPtr cPtr = ModulePINVOKE.CAssetReader2_CreateSubtitleConverter__SWIG_1(swigCPtr, CAssetSubtitleReader.getCPtr(reader));
        CAssetSubtitleConverter ret = (cPtr == global::System.IntPtr.Zero) ? null : new CAssetSubtitleConverter(cPtr, true);
          CAssetSubtitleConverter.AutoUpcast(ref ret);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Each call wraps the returned pointer in a new owning CContainerReader.
      /// </summary>
      public CContainerReader GetContainerReader() {
        global::System.IntPtr cPtr = ModulePINVOKE.CAssetReader2_GetContainerReader(swigCPtr);
        CContainerReader ret = (cPtr == global::System.IntPtr.Zero) ? null : new CContainerReader(cPtr, true);
          CContainerReader.AutoUpcast(ref ret);
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// The static Make* and Map* helpers come in pairs, one for CAssetAudioComposition and one
      /// for CAssetAudioMixer. Each pair member maps to a distinct numbered native entry point, and
      /// C# chooses between them by the argument's static type.
      /// </summary>
      static public Result MakeMonoOutput(CAssetAudioComposition reader) {
        Result ret = new Result(ModulePINVOKE.CAssetReader2_MakeMonoOutput__SWIG_0(CAssetAudioComposition.getCPtr(reader)), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      static public Result MakeMonoOutput(CAssetAudioMixer mixer) {
        Result ret = new Result(ModulePINVOKE.CAssetReader2_MakeMonoOutput__SWIG_1(CAssetAudioMixer.getCPtr(mixer)), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// With no inputTrack, this overload maps to __SWIG_0 for a composition or __SWIG_1 for a
      /// mixer. The overloads that take inputTrack map to __SWIG_2 and __SWIG_3.
      /// </summary>
      static public Result MakeStereoOutput(CAssetAudioComposition reader) {
        Result ret = new Result(ModulePINVOKE.CAssetReader2_MakeStereoOutput__SWIG_0(CAssetAudioComposition.getCPtr(reader)), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      static public Result MakeStereoOutput(CAssetAudioMixer mixer) {
        Result ret = new Result(ModulePINVOKE.CAssetReader2_MakeStereoOutput__SWIG_1(CAssetAudioMixer.getCPtr(mixer)), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// inputTrack is passed unchecked. For example, MakeStereoOutput(composition, 1) calls
      /// __SWIG_2 with 1.
      /// </summary>
      static public Result MakeStereoOutput(CAssetAudioComposition reader, int inputTrack) {
        Result ret = new Result(ModulePINVOKE.CAssetReader2_MakeStereoOutput__SWIG_2(CAssetAudioComposition.getCPtr(reader), inputTrack), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      static public Result MakeStereoOutput(CAssetAudioMixer mixer, int inputTrack) {
        Result ret = new Result(ModulePINVOKE.CAssetReader2_MakeStereoOutput__SWIG_3(CAssetAudioMixer.getCPtr(mixer), inputTrack), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Passthrough for one input track comes in composition and mixer forms, matching the other
      /// static helpers.
      /// </summary>
      static public Result MakePassthroughForTrack(CAssetAudioComposition reader, int inputTrack) {
        Result ret = new Result(ModulePINVOKE.CAssetReader2_MakePassthroughForTrack__SWIG_0(CAssetAudioComposition.getCPtr(reader), inputTrack), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      static public Result MakePassthroughForTrack(CAssetAudioMixer mixer, int inputTrack) {
        Result ret = new Result(ModulePINVOKE.CAssetReader2_MakePassthroughForTrack__SWIG_1(CAssetAudioMixer.getCPtr(mixer), inputTrack), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// The channel mapping helper follows the same pattern of two overloads, each with its own
      /// entry point.
      /// </summary>
      static public Result MapChannelsForTrack(CAssetAudioComposition reader, int inputTrack) {
        Result ret = new Result(ModulePINVOKE.CAssetReader2_MapChannelsForTrack__SWIG_0(CAssetAudioComposition.getCPtr(reader), inputTrack), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      static public Result MapChannelsForTrack(CAssetAudioMixer mixer, int inputTrack) {
        Result ret = new Result(ModulePINVOKE.CAssetReader2_MapChannelsForTrack__SWIG_1(CAssetAudioMixer.getCPtr(mixer), inputTrack), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Any failure comes back through the returned Result or a pending-exception throw, not as a
      /// bool.
      /// </summary>
      static public Result TryDolbyProLogicIIDownmixToStereo(CAssetAudioComposition reader, int inputTrack) {
        Result ret = new Result(ModulePINVOKE.CAssetReader2_TryDolbyProLogicIIDownmixToStereo__SWIG_0(CAssetAudioComposition.getCPtr(reader), inputTrack), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      static public Result TryDolbyProLogicIIDownmixToStereo(CAssetAudioMixer mixer, int inputTrack) {
        Result ret = new Result(ModulePINVOKE.CAssetReader2_TryDolbyProLogicIIDownmixToStereo__SWIG_1(CAssetAudioMixer.getCPtr(mixer), inputTrack), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// The labels buffer is passed as a raw pointer, and labelsFound is filled in by the native
      /// call through out. The Result shows whether that value should be trusted.
      /// </summary>
      static public Result GetLabelsForProperties(SWIGTYPE_p_signed_char labels, out int labelsFound, CAudioProperties properties) {
        Result ret = new Result(ModulePINVOKE.CAssetReader2_GetLabelsForProperties(SWIGTYPE_p_signed_char.getCPtr(labels), out labelsFound, CAudioProperties.getCPtr(properties)), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Both static fields are read from native once, when the class is initialized, and are not
      /// refreshed after that.
      /// </summary>
      public readonly static int IndexerActive = ModulePINVOKE.CAssetReader2_IndexerActive_get();

      public readonly static int IndexerDone = ModulePINVOKE.CAssetReader2_IndexerDone_get();
    }
}
