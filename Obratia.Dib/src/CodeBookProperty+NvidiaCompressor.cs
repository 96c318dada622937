/*
 * Gives managed access to a native compressor object and to a set of static PropertyName keys read
 * from the native module. Every static getter follows the same path: one parameterless native call
 * returns a pointer, a zero pointer becomes null, and any other pointer is wrapped in a new
 * PropertyName with false as its ownership argument. Each getter then rethrows any exception the
 * native side left pending. The constructor creates the native object and passes true with it.
 * Dispose deletes that object at most once under a lock, clears the handle, and then calls the
 * base class.
 */
namespace Obratia.Dib
{

using System;
using System.Runtime.InteropServices;

public partial class CodeBookProperty {
  public partial class NvidiaCompressor : CodeBookProperty.VideoCompressor {

    /// <summary>
    /// Releases the native object at most once. A non-zero handle with swigCMemOwn set leads to the
    /// native delete. A non-zero handle alone is only cleared, and a zero handle goes straight to
    /// the base call. The disposing flag is not read here and is only passed on.
    /// </summary>
    protected override void Dispose(bool disposing) {
      // Locking on the instance makes two threads calling Dispose at the same time run one after
      // the other, so the second sees the zeroed handle and cannot delete the same native object
      // again.
      lock(this) {
        if(swigCPtr.Handle != global::System.IntPtr.Zero) {
          // Only an owning wrapper deletes. A wrapper built around a pointer it does not own just
          // drops its handle and leaves the native object alive.
          if (swigCMemOwn) {
            // The flag is cleared before the native delete, so even if that call throws, a later
            // Dispose finds the flag off and only clears the handle instead of deleting again.
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_NvidiaCompressor(swigCPtr);
          }
          // Putting in a zero handle with no wrapper object marks the instance as released. Every
          // later Dispose fails the Zero check above and only reaches the base call.
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        // The base Dispose runs on every call, repeated ones included, still inside this lock and
        // after this level's handle has been cleared.
        base.Dispose(disposing);
      }
    }

    
    /// <summary>
    /// Deprecated on 4/2/2025. Do not use. The display aspect ratio is derived from the input properties.
    /// </summary>
    [global::System.Obsolete("Deprecated on 4/2/2025. Do not use. The display aspect ratio is derived from the input properties.")]
    public static global::Obratia.Dib.PropertyName DisplayAspectRatioWidth {
      // The Obsolete attribute has no error flag, so reads still compile with a warning and still
      // reach the native getter below.
      get {
        // Each read calls the native getter again. Nothing is cached on the managed side, so every
        // non-zero result gets a newly allocated wrapper.
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_DisplayAspectRatioWidth_get();
        // A zero pointer becomes null, so callers must check for null. A non-zero pointer is
        // wrapped with false as the ownership argument, so this wrapper is not the owner of the
        // native key.
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        // The pending-exception check comes after the wrapper is built. If the native call
        // recorded an error, that wrapper is dropped and the stored exception is thrown instead of
        // returning it.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// Deprecated on 4/2/2025. Do not use. The display aspect ratio is derived from the input properties.
    /// </summary>
    [global::System.Obsolete("Deprecated on 4/2/2025. Do not use. The display aspect ratio is derived from the input properties.")]
    public static global::Obratia.Dib.PropertyName DisplayAspectRatioHeight {
      // This follows the same obsolete pattern as DisplayAspectRatioWidth: callers get a compile
      // warning, but the read from the native side still happens.
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_DisplayAspectRatioHeight_get();
        // As in the width getter, null here means the native side returned a zero pointer for this
        // key.
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// Deprecated on 4/2/2025. Do not use. The color primaries are derived from the input properties.
    /// </summary>
    [global::System.Obsolete("Deprecated on 4/2/2025. Do not use. The color primaries are derived from the input properties.")]
    public static global::Obratia.Dib.PropertyName ColorPrimaries {
      // This getter is still wired to its own native entry point despite the Obsolete mark.
      // Removing the property would break callers that compile with warnings allowed.
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_ColorPrimaries_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        // A pending native error takes priority over the result, so a failure shows up as an
        // exception even when a non-null wrapper was already built.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// Deprecated on 4/2/2025. Do not use. The transfer characteristics are derived from the input properties.
    /// </summary>
    [global::System.Obsolete("Deprecated on 4/2/2025. Do not use. The transfer characteristics are derived from the input properties.")]
    public static global::Obratia.Dib.PropertyName TransferCharacteristics {
      // Like the other obsolete getters, reading this does nothing in managed code beyond the
      // native call, the wrapper allocation and the pending-exception check.
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_TransferCharacteristics_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// Deprecated on 4/2/2025. Do not use. The matrix coefficients are derived from the input properties.
    /// </summary>
    [global::System.Obsolete("Deprecated on 4/2/2025. Do not use. The matrix coefficients are derived from the input properties.")]
    public static global::Obratia.Dib.PropertyName MatrixCoefficients {
      // This is the last of the obsolete getters. It differs from the others only in the native
      // entry point it calls.
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_MatrixCoefficients_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// This is the first getter without an Obsolete mark. Because it is static it needs no
    /// compressor instance, so the key can be read before any instance is constructed, or without
    /// one at all.
    /// </summary>
    public static global::Obratia.Dib.PropertyName ComputeMode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_ComputeMode_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// Like ComputeMode, the key comes straight from the native module on each read. No managed
    /// field backs it, and it has no setter.
    /// </summary>
    public static global::Obratia.Dib.PropertyName BitRate {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_BitRate_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// Two reads of Preset give two distinct wrapper objects, so comparing them by reference gives
    /// false even when both wrap the same native pointer.
    /// </summary>
    public static global::Obratia.Dib.PropertyName Preset {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_Preset_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// Unlike Dispose, reading Tuning takes no lock. Nothing in the getter serializes concurrent
    /// reads.
    /// </summary>
    public static global::Obratia.Dib.PropertyName Tuning {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_Tuning_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// A null result and a pending native error are handled in that order. The null is computed
    /// first, but the error still wins and is thrown.
    /// </summary>
    public static global::Obratia.Dib.PropertyName Profile {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_Profile_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// The native function called here is named after the class path and the property name, with a
    /// get suffix. Renaming the managed property leaves the native call unchanged.
    /// </summary>
    public static global::Obratia.Dib.PropertyName Level {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_Level_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// Callers that pass GopLength on to other code should check for null first, because a zero
    /// native pointer is not turned into an exception.
    /// </summary>
    public static global::Obratia.Dib.PropertyName GopLength {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_GopLength_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// The getter returns only a PropertyName key. No numeric or flag value for NumBFrames is read
    /// or stored here.
    /// </summary>
    public static global::Obratia.Dib.PropertyName NumBFrames {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_NumBFrames_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// An error raised while the native getter runs is held as pending and rethrown here. It
    /// therefore surfaces from this property read, not from a later call.
    /// </summary>
    public static global::Obratia.Dib.PropertyName IdrInterval {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_IdrInterval_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// This key is static, so every compressor instance shares it. It can be read even after an
    /// instance is disposed, because the getter never touches swigCPtr.
    /// </summary>
    public static global::Obratia.Dib.PropertyName AdaptiveIFrames {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_AdaptiveIFrames_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// This is distinct from MaxNumRefFramesInDPB further down. Each calls its own native entry
    /// point, so the two keys are fetched separately.
    /// </summary>
    public static global::Obratia.Dib.PropertyName MaxNumRefFrames {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_MaxNumRefFrames_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// The property is getter-only, with no set accessor, so the key cannot be replaced from
    /// managed code.
    /// </summary>
    public static global::Obratia.Dib.PropertyName InterlaceMode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_InterlaceMode_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// The ternary keeps IntPtr.Zero from reaching the PropertyName constructor. Only non-zero
    /// pointers are ever wrapped.
    /// </summary>
    public static global::Obratia.Dib.PropertyName RateControlMode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_RateControlMode_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// If the native getter raised an error, the exception thrown here is the one Retrieve returns,
    /// not a generic one built in managed code.
    /// </summary>
    public static global::Obratia.Dib.PropertyName TargetQuality {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_TargetQuality_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// Each read costs one wrapper allocation when the pointer is non-zero and none when it is
    /// zero.
    /// </summary>
    public static global::Obratia.Dib.PropertyName MultiPassMode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_MultiPassMode_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// VbvBufferSize and VbvInitialDelay below are fetched by separate native calls. Reading one
    /// does not read the other.
    /// </summary>
    public static global::Obratia.Dib.PropertyName VbvBufferSize {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_VbvBufferSize_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// The wrapper gets false as its ownership argument. The constructor of this class passes true
    /// for its own native object, the opposite.
    /// </summary>
    public static global::Obratia.Dib.PropertyName VbvInitialDelay {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_VbvInitialDelay_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// A caller that keeps the returned key gets the same object each time it uses it, whereas
    /// reading the property again allocates a new one.
    /// </summary>
    public static global::Obratia.Dib.PropertyName HRDCompliance {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_HRDCompliance_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// An exception thrown here leaves no partial state in this class, because the getter writes to
    /// no field.
    /// </summary>
    public static global::Obratia.Dib.PropertyName QP {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_QP_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// EnableSpatialAQ and SpatialAQStrength are independent calls. Neither getter checks the
    /// other's result.
    /// </summary>
    public static global::Obratia.Dib.PropertyName EnableSpatialAQ {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_EnableSpatialAQ_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// Null handling is per key. This getter can return null while EnableSpatialAQ returns a
    /// wrapper, because each tests only its own native pointer.
    /// </summary>
    public static global::Obratia.Dib.PropertyName SpatialAQStrength {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_SpatialAQStrength_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// Like the spatial pair above, this key and LookaheadDepth are fetched by separate native
    /// calls.
    /// </summary>
    public static global::Obratia.Dib.PropertyName EnableLookahead {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_EnableLookahead_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// The getter returns the key only. Nothing here ties LookaheadDepth to whether EnableLookahead
    /// returned a key.
    /// </summary>
    public static global::Obratia.Dib.PropertyName LookaheadDepth {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_LookaheadDepth_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// With no caching, each read goes back to the native getter, so the second of two reads
    /// reflects whatever pointer the native side returns at that moment.
    /// </summary>
    public static global::Obratia.Dib.PropertyName EnableTemporalAQ {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_EnableTemporalAQ_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// This getter and the two IntraRefresh getters after it are three independent native reads.
    /// None of them checks the others.
    /// </summary>
    public static global::Obratia.Dib.PropertyName EnableIntraRefresh {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_EnableIntraRefresh_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// This throws instead of returning when a native error is pending, so code reading several
    /// keys in a row stops at the first failing one unless it catches.
    /// </summary>
    public static global::Obratia.Dib.PropertyName IntraRefreshPeriod {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_IntraRefreshPeriod_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// Null here is a valid result of the getter, not an error. Errors come only through the
    /// pending-exception path.
    /// </summary>
    public static global::Obratia.Dib.PropertyName IntraRefreshDuration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_IntraRefreshDuration_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// Every getter in the class builds its result with its own copy of the same ternary. A change
    /// to null handling has to be made in each getter separately.
    /// </summary>
    public static global::Obratia.Dib.PropertyName WillAcceptD3D9SurfaceDirectly {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_WillAcceptD3D9SurfaceDirectly_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// This pairs by name with the getter above but shares no code with it. Each holds its own copy
    /// of the read, wrap and check steps.
    /// </summary>
    public static global::Obratia.Dib.PropertyName WillAcceptD3D11SurfaceDirectly {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_WillAcceptD3D11SurfaceDirectly_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// Despite a name that reads like a switch, this returns a PropertyName key or null, not a
    /// bool.
    /// </summary>
    public static global::Obratia.Dib.PropertyName DisableSPSPPS {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_DisableSPSPPS_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// The pointer is held only in the local cPtr, and the class keeps no static field for it. The
    /// returned wrapper is the only managed reference created.
    /// </summary>
    public static global::Obratia.Dib.PropertyName FixedFrameRate {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_FixedFrameRate_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// The ownership handling in Dispose does not apply to these keys, because the getters never
    /// read or write swigCPtr or swigCMemOwn.
    /// </summary>
    public static global::Obratia.Dib.PropertyName ForcePicStruct {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_ForcePicStruct_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// This returns null rather than throwing when the native key pointer is zero and no error is
    /// pending.
    /// </summary>
    public static global::Obratia.Dib.PropertyName AllowFlexibleMacroBlockReordering {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_AllowFlexibleMacroBlockReordering_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// Whatever the name suggests, reading this key releases nothing. The getter only fetches a
    /// pointer and wraps it.
    /// </summary>
    public static global::Obratia.Dib.PropertyName ReleaseInitialEncodeBuffers {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_ReleaseInitialEncodeBuffers_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// Like the obsolete color getters above, this reads a key from the native module, but it has
    /// no Obsolete mark, so callers get no compile warning.
    /// </summary>
    public static global::Obratia.Dib.PropertyName MasteringDisplayColorVolume {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_MasteringDisplayColorVolume_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// This is distinct from OutputMaxCll further down. The two differ in name and in native entry
    /// point, and neither refers to the other.
    /// </summary>
    public static global::Obratia.Dib.PropertyName MaxCLL {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_MaxCLL_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// Each read goes through the pending-exception check even when the pointer was non-zero, so a
    /// usable-looking pointer is still thrown away if an error was recorded.
    /// </summary>
    public static global::Obratia.Dib.PropertyName MaxFALL {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_MaxFALL_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// No device lookup happens in managed code. The getter passes no argument to the native call.
    /// </summary>
    public static global::Obratia.Dib.PropertyName PreferredDeviceId {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_PreferredDeviceId_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// The native getter takes no parameters, so the same key is requested on every read, whether
    /// or not any compressor exists.
    /// </summary>
    public static global::Obratia.Dib.PropertyName WriteAud {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_WriteAud_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// This returns a PropertyName key, not a string of text. A null result means the native getter
    /// gave back a zero pointer.
    /// </summary>
    public static global::Obratia.Dib.PropertyName CommandLine {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_CommandLine_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// Tier, like Profile and Level above, is a separate static key, and nothing here links the
    /// three.
    /// </summary>
    public static global::Obratia.Dib.PropertyName Tier {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_Tier_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// MinimumPartitionSize and MaximumPartitionSize are fetched independently. No ordering between
    /// them is checked here.
    /// </summary>
    public static global::Obratia.Dib.PropertyName MinimumPartitionSize {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_MinimumPartitionSize_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// As with the minimum getter, this one can return null on its own without the other doing so.
    /// </summary>
    public static global::Obratia.Dib.PropertyName MaximumPartitionSize {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_MaximumPartitionSize_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// The wrapper is built before the error check. If the check throws, that wrapper becomes
    /// unreachable right away.
    /// </summary>
    public static global::Obratia.Dib.PropertyName OutputAnnexBFormat {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_OutputAnnexBFormat_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// This getter and the two Enable getters after it are independent native reads. A null from
    /// one says nothing about the others.
    /// </summary>
    public static global::Obratia.Dib.PropertyName EnableTimingInfo {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_EnableTimingInfo_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// This throws from the getter itself when the native side left an error pending, so reads must
    /// sit in a try block wherever a failure must not escape.
    /// </summary>
    public static global::Obratia.Dib.PropertyName EnableDecoderModelInfo {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_EnableDecoderModelInfo_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// This uses a separate native entry point from the two above. Changing one getter's null or
    /// error handling leaves this one unchanged.
    /// </summary>
    public static global::Obratia.Dib.PropertyName EnableFrameIdNumbers {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_EnableFrameIdNumbers_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// DisableSeqHdr and RepeatSeqHdr below are distinct keys. Nothing in these getters stops both
    /// from being read or used together.
    /// </summary>
    public static global::Obratia.Dib.PropertyName DisableSeqHdr {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_DisableSeqHdr_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// The getter does no range or combination checks. It only turns the native pointer into a
    /// wrapper or null.
    /// </summary>
    public static global::Obratia.Dib.PropertyName RepeatSeqHdr {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_RepeatSeqHdr_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// This gives null when the native pointer is zero and a new wrapper otherwise. The error check
    /// then decides whether that result is returned at all.
    /// </summary>
    public static global::Obratia.Dib.PropertyName EnableBitstreamPadding {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_EnableBitstreamPadding_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// EnableLTR and LtrNumFrames further down are read through separate native calls despite their
    /// shared prefix.
    /// </summary>
    public static global::Obratia.Dib.PropertyName EnableLTR {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_EnableLTR_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// This key is independent of NumTemporalLayers and MaxTemporalLayers. Each of the three is its
    /// own static key read.
    /// </summary>
    public static global::Obratia.Dib.PropertyName EnableTemporalSVC {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_EnableTemporalSVC_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// Unlike MaxCLL above, this getter calls the OutputMaxCll native entry point, so the two keys
    /// are not interchangeable.
    /// </summary>
    public static global::Obratia.Dib.PropertyName OutputMaxCll {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_OutputMaxCll_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// This pairs in name with MasteringDisplayColorVolume above but is fetched by its own native
    /// call.
    /// </summary>
    public static global::Obratia.Dib.PropertyName OutputMasteringDisplay {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_OutputMasteringDisplay_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// This is separate from MaxNumRefFrames above. A caller that wants both reads two properties
    /// and gets two wrappers.
    /// </summary>
    public static global::Obratia.Dib.PropertyName MaxNumRefFramesInDPB {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_MaxNumRefFramesInDPB_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// NumTileColumns and NumTileRows are independent keys. No product or limit of the two is
    /// computed here.
    /// </summary>
    public static global::Obratia.Dib.PropertyName NumTileColumns {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_NumTileColumns_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// This getter can return null while NumTileColumns returns a wrapper, because each tests only
    /// its own pointer.
    /// </summary>
    public static global::Obratia.Dib.PropertyName NumTileRows {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_NumTileRows_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// This is separate from NumTemporalLayers below. These getters do not compare values or read
    /// values at all, only keys.
    /// </summary>
    public static global::Obratia.Dib.PropertyName MaxTemporalLayers {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_MaxTemporalLayers_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// This reads a key that has no link in code to NumBFrames above. Each getter stands alone.
    /// </summary>
    public static global::Obratia.Dib.PropertyName UseBFramesAsRef {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_UseBFramesAsRef_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// NumFwdRefs and NumBwdRefs are fetched by separate native calls. Neither getter limits or
    /// checks a count.
    /// </summary>
    public static global::Obratia.Dib.PropertyName NumFwdRefs {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_NumFwdRefs_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// This follows the same steps as NumFwdRefs. A pending native error from this call is thrown
    /// here, not carried over to the next read.
    /// </summary>
    public static global::Obratia.Dib.PropertyName NumBwdRefs {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_NumBwdRefs_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// This key is independent of EnableLTR. Reading it neither requires nor checks that EnableLTR
    /// returns a non-null key.
    /// </summary>
    public static global::Obratia.Dib.PropertyName LtrNumFrames {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_LtrNumFrames_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// Each read returns a new wrapper. Holding on to it keeps no lock and no reference to any
    /// compressor instance.
    /// </summary>
    public static global::Obratia.Dib.PropertyName NumTemporalLayers {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_NumTemporalLayers_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    /// <summary>
    /// This is the last of the static keys. Like every getter above it, it returns a new wrapper
    /// with false as its ownership argument, returns null, or throws the pending native exception.
    /// </summary>
    public static global::Obratia.Dib.PropertyName TemporalFilterLevel {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_NvidiaCompressor_TemporalFilterLevel_get();
        global::Obratia.Dib.PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates the native object first, then passes the pointer and true to the two-argument
    /// constructor, where the key getters pass false. Dispose later deletes the native object only
    /// while swigCMemOwn is set.
    /// </summary>
    public NvidiaCompressor() : this(ModulePINVOKE.new_CodeBookProperty_NvidiaCompressor(), true) {
      // The check runs after the chained constructor has finished. If creating the native object
      // recorded an error, the new expression throws and the caller never receives the instance.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }
}
} // Obratia.Dib
