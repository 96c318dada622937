/*
 * Wraps native video compressor settings objects as classes nested in CodeBookProperty, each
 * derived from the VideoCompressor wrapper and holding a HandleRef to its native object, reached
 * through ModulePINVOKE. A wrapper is built either around an existing native pointer, with a flag
 * saying whether it owns it, or by a parameterless constructor that creates a new native object
 * and takes ownership. Static properties return PropertyName wrappers read from native getters
 * without taking ownership. Each property getter and each parameterless constructor checks
 * SWIGPendingException after its native call, so a native-side error surfaces as a managed
 * exception. Dispose deletes an owned native object at most once and then passes control to the
 * base class.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {
public partial class CodeBookProperty : IDisposable {
  public partial class AjaH265Compressor : CodeBookProperty.VideoCompressor {
    /// <summary>
    /// Turns a possibly null wrapper into the handle that native calls expect: a null wrapper maps
    /// to a zero pointer, so callers can pass null straight into a native call as a null pointer.
    /// For a live wrapper it returns the stored HandleRef, whose wrapper reference keeps the object
    /// from being collected while the call runs.
    /// </summary>
    public static HandleRef getCPtr(CodeBookProperty.AjaH265Compressor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs under a lock on the wrapper, so two threads disposing the same instance cannot both
    /// reach the native delete. A second call finds a zero handle and skips straight to the base
    /// class.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          // A wrapper built with ownership false, such as one around a borrowed pointer, only
          // drops its handle and never deletes the native object.
          if (swigCMemOwn) {
            // The flag is cleared before the delete call, so if anything re-enters Dispose on this
            // instance, the object is not treated as owned a second time.
            swigCMemOwn = false;
            // Deletes through the derived type's own entry point rather than leaving it to the
            // base class, so the native object is destroyed as its most derived type.
            ModulePINVOKE.delete_CodeBookProperty_AjaH265Compressor(swigCPtr);
          }
          // Zeroing the handle makes getCPtr return a zero pointer from now on and makes repeat
          // Dispose calls skip the delete.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Called whether or not a handle was present, so the base class always gets to release its
        // own state. It runs after the flag has been cleared.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Static, so it does not touch any instance handle and still works after an instance has been
    /// disposed. Each read makes a fresh call into native code.
    /// </summary>
    public static PropertyName Profile {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AjaH265Compressor_Profile_get();
        // The wrapper is created with ownership false, so disposing or finalizing the returned
        // PropertyName never frees the native value behind it. A zero pointer gives null instead
        // of a wrapper around nothing.
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        // Checked after the wrapper is built: if the native getter set a pending exception, that
        // exception is thrown and the wrapper just made is discarded.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Each read builds a new PropertyName, so two reads of Level are never the same object by
    /// reference, even if the native getter returns the same pointer.
    /// </summary>
    public static PropertyName Level {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AjaH265Compressor_Level_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Works like Profile: a native getter returns a pointer, which is wrapped without ownership,
    /// or null if it is zero.
    /// </summary>
    public static PropertyName Tier {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AjaH265Compressor_Tier_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName UseTemporalId {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AjaH265Compressor_UseTemporalId_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AdaptiveGop {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AjaH265Compressor_AdaptiveGop_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName HierarchicalGop {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AjaH265Compressor_HierarchicalGop_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName OpenGop {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AjaH265Compressor_OpenGop_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// If the native getter returns zero and sets no pending exception, callers get null and must
    /// handle it before using the result.
    /// </summary>
    public static PropertyName GopLength {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AjaH265Compressor_GopLength_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName IdrInterval {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AjaH265Compressor_IdrInterval_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName NumBFrames {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AjaH265Compressor_NumBFrames_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName RateControlMode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AjaH265Compressor_RateControlMode_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// This BitRate belongs to AjaH265Compressor and calls a different native getter from
    /// AmfH264Compressor.BitRate, so the two names give separate results even though they read the
    /// same.
    /// </summary>
    public static PropertyName BitRate {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AjaH265Compressor_BitRate_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName MaxBitRate {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AjaH265Compressor_MaxBitRate_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SampleAspectRatioWidth {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AjaH265Compressor_SampleAspectRatioWidth_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SampleAspectRatioHeight {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AjaH265Compressor_SampleAspectRatioHeight_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName RepeatHeaders {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AjaH265Compressor_RepeatHeaders_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The same pattern applies to ColorPrimaries, TransferCharacteristics and MatrixCoefficients:
    /// each has its own native getter and none of them takes ownership.
    /// </summary>
    public static PropertyName ColorPrimaries {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AjaH265Compressor_ColorPrimaries_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName TransferCharacteristics {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AjaH265Compressor_TransferCharacteristics_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName MatrixCoefficients {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AjaH265Compressor_MatrixCoefficients_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName MasteringDisplayColorVolume {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AjaH265Compressor_MasteringDisplayColorVolume_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName MaxCLL {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AjaH265Compressor_MaxCLL_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Last static getter of this class. Like the others, it can be read without creating an
    /// instance.
    /// </summary>
    public static PropertyName MaxFALL {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AjaH265Compressor_MaxFALL_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates a new native object and chains to the pointer constructor with ownership true, so
    /// Dispose on this instance will delete it.
    /// </summary>
    public AjaH265Compressor() : this(ModulePINVOKE.new_CodeBookProperty_AjaH265Compressor(), true) {
      // Runs only after the chained constructor has already wrapped the returned pointer. A
      // pending native error is therefore thrown from the constructor after the wrapper fields are
      // set.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Wraps a native AppleProResCompressor and follows the same ownership and disposal rules as the
  /// other compressors here, with only two static properties.
  /// </summary>
  public class AppleProResCompressor : CodeBookProperty.VideoCompressor {
    /// <summary>
    /// Holds the pointer to this class's own native object. The base class is handed the upcast
    /// pointer instead, so the two handles can hold different addresses for the same object.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// The base class receives the pointer returned by the upcast call together with the ownership
    /// flag. This class keeps the original cPtr for its own native calls. The upcast call runs
    /// before this constructor's body, so swigCPtr is set only after the base class has been built.
    /// </summary>
    public AppleProResCompressor(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_AppleProResCompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      // The HandleRef names this wrapper as its owner, which keeps the wrapper alive during any
      // native call that is passed this handle.
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Returns this class's own stored handle, not the upcast one held by the base class, so native
    /// functions that take this type get the pointer they expect.
    /// </summary>
    public static HandleRef getCPtr(CodeBookProperty.AppleProResCompressor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// swigCMemOwn is not declared in this class, so it is the inherited flag. Clearing it here
    /// happens before base.Dispose runs, within the same lock.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            // Only reached when the flag was still true, and the flag is cleared just before, so
            // this delete runs at most once per wrapper.
            ModulePINVOKE.delete_CodeBookProperty_AppleProResCompressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // The base class is disposed last, after this class's handle has been zeroed.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Returns a non-owning PropertyName or null, and throws if the native getter left a pending
    /// exception.
    /// </summary>
    public static PropertyName PreserveAlpha {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AppleProResCompressor_PreserveAlpha_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same path as PreserveAlpha, through its own native getter.
    /// </summary>
    public static PropertyName Threads {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AppleProResCompressor_Threads_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Takes ownership of the newly created native object. Without a later Dispose, this wrapper is
    /// the only code here that deletes that object.
    /// </summary>
    public AppleProResCompressor() : this(ModulePINVOKE.new_CodeBookProperty_AppleProResCompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  public partial class AmfH264Compressor : CodeBookProperty.VideoCompressor {
    /// <summary>
    /// This class's own handle, kept apart from the upcast handle given to the base class.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Built the same way as the AppleProResCompressor pointer constructor: the base gets the
    /// upcast pointer and the ownership flag, and this class keeps cPtr. Passing false wraps a
    /// native object that some other code is responsible for deleting.
    /// </summary>
    public AmfH264Compressor(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_AmfH264Compressor_SWIGUpcast(cPtr), cMemoryOwn) {
      // Set after the base constructor has run, so until this line executes the handle still holds
      // the default HandleRef value.
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Null maps to a zero pointer. Otherwise it returns the handle set in the constructor, which
    /// becomes zero after Dispose.
    /// </summary>
    public static HandleRef getCPtr(CodeBookProperty.AmfH264Compressor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Same order as the other compressors: lock, delete only if owned and not yet released, zero
    /// the handle, then dispose the base class.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            // Uses the AmfH264Compressor delete entry point, matching the pointer stored in
            // swigCPtr rather than the upcast one.
            ModulePINVOKE.delete_CodeBookProperty_AmfH264Compressor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Runs even when swigCPtr was already zero, so repeat Dispose calls still reach the base
        // class each time.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// D3D11HardwareAdapterIndex and D3D9HardwareAdapterIndex come from two separate native getters
    /// and return unrelated PropertyName wrappers.
    /// </summary>
    public static PropertyName D3D11HardwareAdapterIndex {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AmfH264Compressor_D3D11HardwareAdapterIndex_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName D3D9HardwareAdapterIndex {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AmfH264Compressor_D3D9HardwareAdapterIndex_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Usage {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AmfH264Compressor_Usage_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// AmfH264Compressor.Profile and AjaH265Compressor.Profile are separate static members. Each
    /// reads through its own class's native getter, so code must name the class to get the right
    /// one.
    /// </summary>
    public static PropertyName Profile {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AmfH264Compressor_Profile_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Level {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AmfH264Compressor_Level_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName MaxOfLTRFrames {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AmfH264Compressor_MaxOfLTRFrames_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// A zero pointer from the native getter gives null. A non-zero one is wrapped without
    /// ownership, so the caller does not need to dispose it for the native value's sake.
    /// </summary>
    public static PropertyName MaxNumRefFrames {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AmfH264Compressor_MaxNumRefFrames_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName LowLatencyInternal {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AmfH264Compressor_LowLatencyInternal_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName EnablePreAnalysis {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AmfH264Compressor_EnablePreAnalysis_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName RateControlPreanalysisEnable {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AmfH264Compressor_RateControlPreanalysisEnable_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName QualityPreset {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AmfH264Compressor_QualityPreset_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// BPicturesDeltaQP and ReferenceBPicturesDeltaQP are separate getters. Reading one never
    /// touches the other's native getter.
    /// </summary>
    public static PropertyName BPicturesDeltaQP {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AmfH264Compressor_BPicturesDeltaQP_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ReferenceBPicturesDeltaQP {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AmfH264Compressor_ReferenceBPicturesDeltaQP_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName EnforceHRD {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AmfH264Compressor_EnforceHRD_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName FillerDataEnable {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AmfH264Compressor_FillerDataEnable_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName EnableVBAQ {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AmfH264Compressor_EnableVBAQ_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName HighMotionQualityBoostEnable {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AmfH264Compressor_HighMotionQualityBoostEnable_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Like every getter in this class, it reads no instance state, so it returns the same kind of
    /// result before construction and after Dispose.
    /// </summary>
    public static PropertyName VBVBufferSize {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AmfH264Compressor_VBVBufferSize_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName InitialVBVBufferFullness {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AmfH264Compressor_InitialVBVBufferFullness_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName MaxAUSize {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AmfH264Compressor_MaxAUSize_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// MinQP and MaxQP are fetched independently. No code here relates one to the other or checks
    /// their order.
    /// </summary>
    public static PropertyName MinQP {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AmfH264Compressor_MinQP_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName MaxQP {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AmfH264Compressor_MaxQP_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// QPI, QPP and QPB each call their own native getter. A pending exception from any one of them
    /// is thrown before its result is returned.
    /// </summary>
    public static PropertyName QPI {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AmfH264Compressor_QPI_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName QPP {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AmfH264Compressor_QPP_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName QPB {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AmfH264Compressor_QPB_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName BitRate {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AmfH264Compressor_BitRate_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName PeakBitrate {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AmfH264Compressor_PeakBitrate_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName RateControlSkipFrameEnable {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AmfH264Compressor_RateControlSkipFrameEnable_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// RateControlMethod is an AmfH264Compressor property. AjaH265Compressor exposes
    /// RateControlMode through a different native getter.
    /// </summary>
    public static PropertyName RateControlMethod {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AmfH264Compressor_RateControlMethod_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName HeaderInsertionSpacing {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AmfH264Compressor_HeaderInsertionSpacing_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName BPicturesPattern {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AmfH264Compressor_BPicturesPattern_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName DeBlockingFilter {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AmfH264Compressor_DeBlockingFilter_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName BReferenceEnable {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AmfH264Compressor_BReferenceEnable_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// This IDRPeriod reads its own native getter. It is unrelated to AjaH265Compressor.IdrInterval
    /// except by what the names suggest.
    /// </summary>
    public static PropertyName IDRPeriod {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AmfH264Compressor_IDRPeriod_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName IntraRefreshMBsNumberPerSlot {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AmfH264Compressor_IntraRefreshMBsNumberPerSlot_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SlicesPerFrame {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AmfH264Compressor_SlicesPerFrame_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Returns a PropertyName like the other getters. The CodingType enum below is a separate
    /// declaration, and no code here links it to this property.
    /// </summary>
    public static PropertyName CABACEnable {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AmfH264Compressor_CABACEnable_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName HalfPixel {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AmfH264Compressor_HalfPixel_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Last static getter of this class. Like HalfPixel it builds a fresh non-owning wrapper on
    /// each read.
    /// </summary>
    public static PropertyName QuarterPixel {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AmfH264Compressor_QuarterPixel_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates and owns a new native AmfH264Compressor through the same chain as the other
    /// parameterless constructors, then checks for a pending native error.
    /// </summary>
    public AmfH264Compressor() : this(ModulePINVOKE.new_CodeBookProperty_AmfH264Compressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    

    /// <summary>
    /// Values are written out explicitly, so reordering or inserting members does not change the
    /// numbers of existing ones. Undefined is 0, which is also the default value of an
    /// uninitialized field of this type.
    /// </summary>
    public enum CodingType {
      Undefined = 0, /* 0 */
      Cabac = 1, /* 1 */
      Calv = 2, /* 2 */
    }

    /// <summary>
    /// Disabled is 0, so a default-initialized PreencodeMode reads as Disabled. Enabled is the only
    /// other value declared.
    /// </summary>
    public enum PreencodeMode {
      Disabled = 0, /* 0 */
      Enabled = 1, /* 1 */
    }

  }

}

} // namespace Obratia.Dib
