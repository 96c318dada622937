/*
 * Wraps native compressor objects as nested classes of CodeBookProperty, each deriving from
 * VideoCompressor and reaching native code only through ModulePINVOKE. Every class here except
 * NvidiaCompressor keeps a HandleRef to its own native pointer and hands the base constructor a
 * pointer converted by the matching SWIGUpcast call. The five classes that override Dispose delete
 * their native object only when they own it: their parameterless constructors create and own one,
 * while the (IntPtr, bool) constructors let the caller decide. Static PropertyName getters fetch
 * native property names as non-owning wrappers, and each native call is followed by a
 * SWIGPendingException check so that a native error is rethrown as a managed exception. The nested
 * enums list the option values that go with those properties.
 */
namespace Obratia.Dib {
	using System;
	using System.Runtime.InteropServices;

	public partial class CodeBookProperty : IDisposable {

      /// <summary>
      /// Wrapper around a native PerseusPlusCompressor object that exposes option enums and static
      /// property-name lookups; instances are created either by the parameterless constructor,
      /// which owns the native object, or from an existing pointer.
      /// </summary>
      public class PerseusPlusCompressor  : VideoCompressor {
        /// <summary>
        /// Pointer to the native object as this derived type, paired with this wrapper so the
        /// wrapper cannot be collected while a P/Invoke call that receives the HandleRef is still
        /// running; it is set to zero by Dispose, and that zero handle is what makes later Dispose
        /// calls skip the native delete.
        /// </summary>
        private HandleRef swigCPtr;

        /// <summary>
        /// The base class gets the pointer after the upcast call, which can differ in address from
        /// the derived pointer under C++ inheritance, so the base and this class each keep the
        /// pointer that matches their own type; cMemoryOwn true makes Dispose delete the native
        /// object, false leaves freeing it to its other owner.
        /// </summary>
        public PerseusPlusCompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_PerseusPlusCompressor_SWIGUpcast(cPtr), cMemoryOwn) {
          swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// Static so it accepts null: a null wrapper yields a zero handle, and native code receives
        /// a null pointer rather than the caller hitting a NullReferenceException; a disposed
        /// wrapper also yields a zero handle.
        /// </summary>
        public static HandleRef getCPtr(PerseusPlusCompressor obj) {
          return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// The lock serializes concurrent disposal of the same wrapper, and the steps inside run in
        /// a set order: clear ownership, delete, zero the handle, then call the base, which runs on
        /// every call, including repeated ones.
        /// </summary>
        protected override void Dispose(bool disposing) {
          lock(this) {
              // An already zero handle means the native side was released or never set, so only
              // the base Dispose runs.
              if (swigCPtr.Handle != IntPtr.Zero) {
                if (swigCMemOwn) {
                  // Ownership is cleared before the delete call, so even a re-entrant or repeated
                  // Dispose can never delete the same native object twice.
                  swigCMemOwn = false;
                  ModulePINVOKE.delete_CodeBookProperty_PerseusPlusCompressor(swigCPtr);
                }
                // The handle is zeroed whether or not this wrapper owned the object, so getCPtr
                // returns a zero handle from here on instead of a pointer that may be freed
                // elsewhere.
                swigCPtr = new HandleRef(null, IntPtr.Zero);
              }
            // Runs inside the lock and after this level has released its pointer, so the base
            // tears down only after the derived native pointer is gone.
            base.Dispose(disposing);
          }
        }

        /// <summary>
        /// No explicit values, so Metrics is 0, Subjective 1 and Speed 2; inserting or reordering
        /// members shifts the integers of the ones after them, which matters if these values are
        /// exchanged with native code as integers.
        /// </summary>
        public enum Tunes {
          Metrics,
          Subjective,
          Speed
        }

        /// <summary>
        /// Default is 0 and Sport is 1, so default(Genres) and a zero-initialized field both read
        /// as Default.
        /// </summary>
        public enum Genres {
          Default,
          Sport
        }

        /// <summary>
        /// Values follow declaration order from 0, so for example Cubic is 3, CubicPrediction 4 and
        /// Lanczos 6; any new filter must be appended at the end to keep existing numbers.
        /// </summary>
        public enum FilterTypes {
          Area,
          Nearest,
          Linear,
          Cubic,
          CubicPrediction,
          Mishus,
          Lanczos
        }

        /// <summary>
        /// DD is 0 and DDS is 1.
        /// </summary>
        public enum TransformTypes {
          DD,
          DDS
        }

        /// <summary>
        /// None is 0, so a zero-initialized field of this type reads as None; Uniform is 1.
        /// </summary>
        public enum DitheringTypes {
          None,
          Uniform
        }

        /// <summary>
        /// Robust is 0, Sharp 1 and Native 2; because Robust is 0 it is also what
        /// default(PerseusModes) gives.
        /// </summary>
        public enum PerseusModes {
          Robust,
          Sharp,
          Native
        }

        /// <summary>
        /// Reads the native pointer for this property name and wraps it with the ownership flag
        /// false, the same flag that the Dispose methods in this file use to decide on deletion; a
        /// zero pointer gives null, and each read builds a new wrapper, so two reads are never
        /// reference-equal.
        /// </summary>
        public static PropertyName EncodingDownsampleLumaType {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_PerseusPlusCompressor_EncodingDownsampleLumaType_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            // The pending-exception check comes after the call and the wrapping, so a recorded
            // native error replaces the result with a thrown exception and the half-built wrapper
            // is dropped.
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        /// <summary>
        /// Same lookup pattern as EncodingDownsampleLumaType but through its own native accessor;
        /// null only when that accessor returns a zero pointer.
        /// </summary>
        public static PropertyName EncodingDownsampleChromaType {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_PerseusPlusCompressor_EncodingDownsampleChromaType_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        public static PropertyName EncodingUpsampleType {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_PerseusPlusCompressor_EncodingUpsampleType_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        public static PropertyName EncodingTransformType {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_PerseusPlusCompressor_EncodingTransformType_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        /// <summary>
        /// Fetched through its own native accessor like the others; callers should check for null
        /// before using the name, since a zero native pointer is passed through as null.
        /// </summary>
        public static PropertyName TemporalEnabled {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_PerseusPlusCompressor_TemporalEnabled_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        public static PropertyName DoubleUpsamplingEnabled {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_PerseusPlusCompressor_DoubleUpsamplingEnabled_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        public static PropertyName DitheringType {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_PerseusPlusCompressor_DitheringType_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        /// <summary>
        /// Separate from DitheringType: one names the dithering kind, whose values DitheringTypes
        /// lists, and this names its own native accessor's property.
        /// </summary>
        public static PropertyName DitheringStrength {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_PerseusPlusCompressor_DitheringStrength_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        public static PropertyName BucketDuration {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_PerseusPlusCompressor_BucketDuration_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        public static PropertyName OutputFillerEnabled {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_PerseusPlusCompressor_OutputFillerEnabled_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        /// <summary>
        /// The value stored under this name is expected to match the Genres enum above; the getter
        /// itself returns only the name, never a value.
        /// </summary>
        public static PropertyName Genre {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_PerseusPlusCompressor_Genre_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        /// <summary>
        /// Pairs with the Tunes enum in the same way Genre pairs with Genres.
        /// </summary>
        public static PropertyName Tune {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_PerseusPlusCompressor_Tune_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        /// <summary>
        /// Pairs with the PerseusModes enum; like every getter here it makes one native call per
        /// read, so cache the result if it is read in a loop.
        /// </summary>
        public static PropertyName PerseusMode {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_PerseusPlusCompressor_PerseusMode_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        /// <summary>
        /// Bitrate, BitrateMaxBaseProportion and BitrateBaseProportion each have their own native
        /// accessor, so a null from one says nothing about the others.
        /// </summary>
        public static PropertyName Bitrate {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_PerseusPlusCompressor_Bitrate_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        public static PropertyName BitrateMaxBaseProportion {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_PerseusPlusCompressor_BitrateMaxBaseProportion_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        public static PropertyName BitrateBaseProportion {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_PerseusPlusCompressor_BitrateBaseProportion_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

      /// <summary>
      /// Creates a native object and chains to the pointer constructor with ownership true, so
      /// Dispose will delete it; the chained constructor stores swigCPtr before this body runs its
      /// pending-exception check.
      /// </summary>
      public PerseusPlusCompressor() : this(ModulePINVOKE.new_CodeBookProperty_PerseusPlusCompressor(), true) {
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      }

      }

      /// <summary>
      /// Wrapper around a native SpeedHqCompressor object with the same pointer, ownership and
      /// disposal scheme as PerseusPlusCompressor.
      /// </summary>
      public class SpeedHqCompressor  : VideoCompressor {
        /// <summary>
        /// Derived-type native pointer; zeroed on Dispose, which turns later Dispose calls into
        /// no-ops at this level.
        /// </summary>
        private HandleRef swigCPtr;

        /// <summary>
        /// The base gets the upcast pointer and this class keeps the original; pass true only when
        /// this wrapper is to be the single owner that deletes the native object.
        /// </summary>
        public SpeedHqCompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_SpeedHqCompressor_SWIGUpcast(cPtr), cMemoryOwn) {
          swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// Returns a zero handle both for null and for a disposed wrapper.
        /// </summary>
        public static HandleRef getCPtr(SpeedHqCompressor obj) {
          return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Same lock, clear-then-delete and zero-handle order as in PerseusPlusCompressor, with the
        /// SpeedHq delete call.
        /// </summary>
        protected override void Dispose(bool disposing) {
          lock(this) {
              if (swigCPtr.Handle != IntPtr.Zero) {
                if (swigCMemOwn) {
                  swigCMemOwn = false;
                  ModulePINVOKE.delete_CodeBookProperty_SpeedHqCompressor(swigCPtr);
                }
                swigCPtr = new HandleRef(null, IntPtr.Zero);
              }
            base.Dispose(disposing);
          }
        }

        /// <summary>
        /// Explicit values that are not in declaration order: PROFILE_422 is 0, PROFILE_HIGH 1,
        /// PROFILE_MAIN 4 and PROFILE_SIMPLE 5; default(ProfileType) is PROFILE_422, and casting 2
        /// or 3 gives a value with no name, for which Enum.IsDefined returns false.
        /// </summary>
        public enum ProfileType {
          PROFILE_422 = 0,
          PROFILE_SIMPLE = 5,
          PROFILE_MAIN = 4,
          PROFILE_HIGH = 1
        }

        /// <summary>
        /// Values run downward in declaration order, 10, 8, 6, 4, so numeric comparison gives
        /// LEVEL_HIGH (4) less than LEVEL_LOW (10); no member is 0, so default(LevelType) has no
        /// name.
        /// </summary>
        public enum LevelType {
          LEVEL_LOW = 10,
          LEVEL_MAIN = 8,
          LEVEL_HIGH1440 = 6,
          LEVEL_HIGH = 4
        }

        /// <summary>
        /// Property-name lookup with the shared pattern: non-owning wrapper, null on a zero
        /// pointer, pending exception thrown after the call.
        /// </summary>
        public static PropertyName BitRate {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SpeedHqCompressor_BitRate_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        public static PropertyName GopLength {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SpeedHqCompressor_GopLength_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        /// <summary>
        /// Pairs with the ProfileType enum above; the getter returns only the name of the property.
        /// </summary>
        public static PropertyName Profile {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SpeedHqCompressor_Profile_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        /// <summary>
        /// Pairs with the LevelType enum above.
        /// </summary>
        public static PropertyName Level {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SpeedHqCompressor_Level_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        public static PropertyName VbvBufferSize {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SpeedHqCompressor_VbvBufferSize_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        public static PropertyName MaximumBitRate {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SpeedHqCompressor_MaximumBitRate_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

      /// <summary>
      /// Owning constructor: the native object it creates is deleted by Dispose because ownership
      /// is passed as true.
      /// </summary>
      public SpeedHqCompressor() : this(ModulePINVOKE.new_CodeBookProperty_SpeedHqCompressor(), true) {
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      }

      }

      public partial class VpxCompressor  : VideoCompressor {
        /// <summary>
        /// Derived-type native pointer for VpxCompressor, set by the pointer constructor.
        /// </summary>
        private HandleRef swigCPtr;

        /// <summary>
        /// The base gets the upcast pointer and this class keeps the original one; the ownership
        /// flag is handed to the base unchanged.
        /// </summary>
        public VpxCompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_VpxCompressor_SWIGUpcast(cPtr), cMemoryOwn) {
          swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// Zero handle for null, so native code receives a null pointer.
        /// </summary>
        public static HandleRef getCPtr(VpxCompressor obj) {
          return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
      }

      /// <summary>
      /// Wrapper around a native PngCompressor object, following the same pointer, ownership and
      /// disposal scheme as the other compressors here.
      /// </summary>
      public class PngCompressor  : VideoCompressor {
        /// <summary>
        /// Derived-type native pointer, zeroed by Dispose.
        /// </summary>
        private HandleRef swigCPtr;

        /// <summary>
        /// The base gets the upcast pointer; cMemoryOwn decides whether Dispose deletes the native
        /// object.
        /// </summary>
        public PngCompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_PngCompressor_SWIGUpcast(cPtr), cMemoryOwn) {
          swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// Zero handle for null or after disposal.
        /// </summary>
        public static HandleRef getCPtr(PngCompressor obj) {
          return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Same lock, clear-then-delete and zero-handle order, with the PngCompressor delete call.
        /// </summary>
        protected override void Dispose(bool disposing) {
          lock(this) {
              if (swigCPtr.Handle != IntPtr.Zero) {
                if (swigCMemOwn) {
                  swigCMemOwn = false;
                  ModulePINVOKE.delete_CodeBookProperty_PngCompressor(swigCPtr);
                }
                swigCPtr = new HandleRef(null, IntPtr.Zero);
              }
            base.Dispose(disposing);
          }
        }

        /// <summary>
        /// The only property name this class exposes; it follows the shared lookup pattern and may
        /// return null.
        /// </summary>
        public static PropertyName CompressionLevel {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_PngCompressor_CompressionLevel_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

      /// <summary>
      /// Owning constructor; Dispose deletes the native object it creates.
      /// </summary>
      public PngCompressor() : this(ModulePINVOKE.new_CodeBookProperty_PngCompressor(), true) {
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      }

      }

      /// <summary>
      /// Wrapper around a native VideoToolboxCompressor object with the same scheme as the other
      /// compressors.
      /// </summary>
      public class VideoToolboxCompressor  : VideoCompressor {
        /// <summary>
        /// Derived-type native pointer, zeroed by Dispose.
        /// </summary>
        private HandleRef swigCPtr;

        /// <summary>
        /// The base gets the upcast pointer and this class keeps the original one.
        /// </summary>
        public VideoToolboxCompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_VideoToolboxCompressor_SWIGUpcast(cPtr), cMemoryOwn) {
          swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// Zero handle for null or after disposal.
        /// </summary>
        public static HandleRef getCPtr(VideoToolboxCompressor obj) {
          return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Same disposal order as the other compressors, with the VideoToolbox delete call.
        /// </summary>
        protected override void Dispose(bool disposing) {
          lock(this) {
              if (swigCPtr.Handle != IntPtr.Zero) {
                if (swigCMemOwn) {
                  swigCMemOwn = false;
                  ModulePINVOKE.delete_CodeBookProperty_VideoToolboxCompressor(swigCPtr);
                }
                swigCPtr = new HandleRef(null, IntPtr.Zero);
              }
            base.Dispose(disposing);
          }
        }

        /// <summary>
        /// Constant is 0 and LongTermAverage 1; pairs with the RateControlMethod property name
        /// below.
        /// </summary>
        public enum RateControlMethodType {
          Constant,
          LongTermAverage
        }

        /// <summary>
        /// Shared lookup pattern; the VideoToolbox BitRate name comes from its own accessor and is
        /// a separate object from the SpeedHq or QuickSync BitRate names.
        /// </summary>
        public static PropertyName BitRate {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoToolboxCompressor_BitRate_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        public static PropertyName Profile {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoToolboxCompressor_Profile_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        public static PropertyName KeyFrameInterval {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoToolboxCompressor_KeyFrameInterval_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        public static PropertyName IsRealTime {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoToolboxCompressor_IsRealTime_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        public static PropertyName MaximumBitrate {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoToolboxCompressor_MaximumBitrate_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        public static PropertyName RateControlMethod {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoToolboxCompressor_RateControlMethod_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        public static PropertyName DisableFrameReordering {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoToolboxCompressor_DisableFrameReordering_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        /// <summary>
        /// DisableHardwareAcceleration and UsingHardwareAcceleration are fetched through separate
        /// native accessors, so each can be null on its own.
        /// </summary>
        public static PropertyName DisableHardwareAcceleration {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoToolboxCompressor_DisableHardwareAcceleration_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        public static PropertyName UsingHardwareAcceleration {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoToolboxCompressor_UsingHardwareAcceleration_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

      /// <summary>
      /// Owning constructor; Dispose deletes the native object it creates.
      /// </summary>
      public VideoToolboxCompressor() : this(ModulePINVOKE.new_CodeBookProperty_VideoToolboxCompressor(), true) {
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      }

      }

      /// <summary>
      /// Wrapper around a native QuickSyncH264Compressor object with the same scheme as the other
      /// compressors.
      /// </summary>
      public class QuickSyncH264Compressor  : VideoCompressor {
        /// <summary>
        /// Derived-type native pointer, zeroed by Dispose.
        /// </summary>
        private HandleRef swigCPtr;

        /// <summary>
        /// The base gets the upcast pointer and this class keeps the original one.
        /// </summary>
        public QuickSyncH264Compressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_QuickSyncH264Compressor_SWIGUpcast(cPtr), cMemoryOwn) {
          swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// Zero handle for null or after disposal.
        /// </summary>
        public static HandleRef getCPtr(QuickSyncH264Compressor obj) {
          return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Same disposal order as the other compressors, with the QuickSyncH264 delete call.
        /// </summary>
        protected override void Dispose(bool disposing) {
          lock(this) {
              if (swigCPtr.Handle != IntPtr.Zero) {
                if (swigCMemOwn) {
                  swigCMemOwn = false;
                  ModulePINVOKE.delete_CodeBookProperty_QuickSyncH264Compressor(swigCPtr);
                }
                swigCPtr = new HandleRef(null, IntPtr.Zero);
              }
            base.Dispose(disposing);
          }
        }

        /// <summary>
        /// D3D11HardwareAdapterIndex and D3D9HardwareAdapterIndex are separate names with separate
        /// accessors.
        /// </summary>
        public static PropertyName D3D11HardwareAdapterIndex {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_QuickSyncH264Compressor_D3D11HardwareAdapterIndex_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        public static PropertyName D3D9HardwareAdapterIndex {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_QuickSyncH264Compressor_D3D9HardwareAdapterIndex_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        public static PropertyName AsyncDepth {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_QuickSyncH264Compressor_AsyncDepth_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        /// <summary>
        /// Shared lookup pattern; BitRate and MaxBitRate are distinct names, each fetched through
        /// its own native call.
        /// </summary>
        public static PropertyName BitRate {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_QuickSyncH264Compressor_BitRate_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        public static PropertyName MaxBitRate {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_QuickSyncH264Compressor_MaxBitRate_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        public static PropertyName Profile {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_QuickSyncH264Compressor_Profile_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        public static PropertyName Level {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_QuickSyncH264Compressor_Level_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        public static PropertyName TargetUsage {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_QuickSyncH264Compressor_TargetUsage_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        public static PropertyName GopPicSize {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_QuickSyncH264Compressor_GopPicSize_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        public static PropertyName GopRefDist {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_QuickSyncH264Compressor_GopRefDist_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        public static PropertyName GopOptFlag {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_QuickSyncH264Compressor_GopOptFlag_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        public static PropertyName IdrInterval {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_QuickSyncH264Compressor_IdrInterval_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        public static PropertyName RateControlMethod {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_QuickSyncH264Compressor_RateControlMethod_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        /// <summary>
        /// QPI, QPP and QPB are three independent lookups, so code that sets all three must fetch
        /// and null-check each name.
        /// </summary>
        public static PropertyName QPI {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_QuickSyncH264Compressor_QPI_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        public static PropertyName QPP {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_QuickSyncH264Compressor_QPP_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        public static PropertyName QPB {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_QuickSyncH264Compressor_QPB_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

        public static PropertyName Quality {
          get {
            IntPtr cPtr = ModulePINVOKE.CodeBookProperty_QuickSyncH264Compressor_Quality_get();
            PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

      /// <summary>
      /// Owning constructor; Dispose deletes the native object it creates.
      /// </summary>
      public QuickSyncH264Compressor() : this(ModulePINVOKE.new_CodeBookProperty_QuickSyncH264Compressor(), true) {
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      }

      }

      public partial class NvidiaCompressor  : VideoCompressor {
        /// <summary>
        /// Values follow declaration order: BFRAME_REF_MODE_DISABLED is 0, BFRAME_REF_MODE_EACH 1
        /// and BFRAME_REF_MODE_MIDDLE 2.
        /// </summary>
        public enum BFRAME_REF_MODE {
          BFRAME_REF_MODE_DISABLED,
          BFRAME_REF_MODE_EACH,
          BFRAME_REF_MODE_MIDDLE
        }

        /// <summary>
        /// Only 0 and 4 are named; casting 1, 2 or 3 to this type compiles but gives an unnamed
        /// value.
        /// </summary>
        public enum TEMPORAL_FILTER_LEVEL {
          NV_ENC_TEMPORAL_FILTER_LEVEL_0 = 0,
          NV_ENC_TEMPORAL_FILTER_LEVEL_4 = 4
        }

        /// <summary>
        /// Uninitialized is set to -1 and the rest count up from it, so D3D9 is 0, CUDA 1 and D3D11
        /// 2; default(ComputeModes) is therefore D3D9, not Uninitialized, so a zero-initialized
        /// field reads as D3D9 unless it is set explicitly.
        /// </summary>
        public enum ComputeModes {
          Uninitialized = -1,
          D3D9,
          CUDA,
          D3D11
        }
      }
	}
}
