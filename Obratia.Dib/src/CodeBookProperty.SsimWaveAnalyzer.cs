/*
 * Wraps native analyzer and compressor objects, nested inside CodeBookProperty, as disposable
 * managed classes that reach their native counterparts through ModulePINVOKE. Each wrapper keeps a
 * HandleRef to its own native pointer, and its (IntPtr, bool) constructor passes an upcast pointer
 * to the base wrapper, so both levels of the hierarchy refer to the same native object. Default
 * constructors create a new native object and mark it owned. Dispose deletes the native object
 * only when it is owned, clears the handle, and then continues into the base class's Dispose.
 * Static PropertyName getters fetch native property keys, return null for a zero pointer, and
 * check for a pending native exception after every call.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public partial class CodeBookProperty : global::System.IDisposable {
  public partial class SsimWaveAnalyzer : CodeBookProperty.VideoAnalyzer {
    /// <summary>
    /// Returns the handle to pass into native calls. A null wrapper yields a handle holding
    /// IntPtr.Zero, so native code receives a null pointer instead of the managed side throwing a
    /// NullReferenceException. The new modifier hides the base class's getCPtr, so the overload
    /// that runs depends on the static type of the argument.
    /// </summary>
    public new static global::System.Runtime.InteropServices.HandleRef getCPtr(CodeBookProperty.SsimWaveAnalyzer obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs under lock(this) so that two Dispose calls on one instance, such as an explicit call
    /// racing the finalizer path, cannot both pass the zero check and delete the native object
    /// twice.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          // swigCMemOwn is not declared in these classes, so it is the inherited flag shared with
          // the base wrapper. It is cleared before the delete so that it already reads false when
          // base.Dispose runs. Wrappers built with cMemoryOwn false skip the delete and only drop
          // the handle.
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_SsimWaveAnalyzer(swigCPtr);
          }
          // Resetting to a zero handle makes any later call skip this block, so a second Dispose
          // does nothing at this level. getCPtr on a disposed wrapper then hands native code a
          // null pointer.
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        // Called inside the lock but outside the zero check, so the base wrapper still runs its
        // own disposal even when this level had nothing left to free.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Asks the native side for the PropertyName key on every access. A zero pointer becomes null.
    /// Any other pointer is wrapped with cMemoryOwn false, which marks the native key as not owned
    /// by the returned wrapper.
    /// </summary>
    public static PropertyName SsimwaveReferenceWidth {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SsimWaveAnalyzer_SsimwaveReferenceWidth_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        // The pending-exception check must come after the native call and before the return. An
        // error recorded inside native code then surfaces here as a managed exception instead of
        // as a null or unusable result.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SsimwaveReferenceHeight {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SsimWaveAnalyzer_SsimwaveReferenceHeight_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SsimwaveTestId {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SsimWaveAnalyzer_SsimwaveTestId_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Each access builds a new PropertyName wrapper around whatever pointer the native getter
    /// returns, so two reads give two distinct managed objects even when they wrap the same native
    /// key.
    /// </summary>
    public static PropertyName SsimwaveCpus {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SsimWaveAnalyzer_SsimwaveCpus_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Quality is a single fixed key. GetQuality below selects a key by index through a separate
    /// native call.
    /// </summary>
    public static PropertyName Quality {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SsimWaveAnalyzer_Quality_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Unlike the static key properties, the result is wrapped with cMemoryOwn true, so the
    /// returned PropertyName is marked as owning its native object. There is no zero-pointer check,
    /// so a zero result still produces a non-null PropertyName. The index is passed through
    /// unchecked, so any range rule is enforced natively, if at all.
    /// </summary>
    public static PropertyName GetQuality(int index) {
      PropertyName ret = new PropertyName(ModulePINVOKE.CodeBookProperty_SsimWaveAnalyzer_GetQuality(index), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Creates a fresh native SsimWaveAnalyzer and passes it to the (IntPtr, bool) constructor with
    /// ownership set, so Dispose will delete it. The pending-exception check runs only after the
    /// chained constructor has finished, so the wrapper exists before any native construction error
    /// is thrown.
    /// </summary>
    public SsimWaveAnalyzer() : this(ModulePINVOKE.new_CodeBookProperty_SsimWaveAnalyzer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Wrapper for the native TelecineAnalyzer, exposing four margin keys and following the same
  /// ownership and disposal rules as the other analyzers here.
  /// </summary>
  public class TelecineAnalyzer : CodeBookProperty.VideoAnalyzer {
    /// <summary>
    /// Native pointer typed as this class, kept apart from the base wrapper's upcast pointer.
    /// getCPtr returns it and the native delete receives it.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// The base constructor runs first and receives the pointer converted by the SWIGUpcast call.
    /// Under native multiple inheritance that pointer can sit at a different address, while this
    /// field keeps the unconverted pointer. HandleRef(this, cPtr) keeps the wrapper reachable for
    /// the length of any P/Invoke call that takes the handle, so it cannot be finalized mid-call.
    /// </summary>
    public TelecineAnalyzer(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_TelecineAnalyzer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null argument gives a zero handle rather than throwing, so callers can pass an optional
    /// analyzer straight into native calls.
    /// </summary>
    public new static global::System.Runtime.InteropServices.HandleRef getCPtr(CodeBookProperty.TelecineAnalyzer obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Each class calls its own native delete function, because only the matching delete knows the
    /// exact native type. The override therefore frees the object here rather than leaving it to
    /// the base class, whose ownership flag is already false by the time base.Dispose runs.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_TelecineAnalyzer(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Each margin key comes from a native getter specific to this class. Other classes in this
    /// file expose keys of the same names through different native calls, so a key from one class
    /// should not be assumed to equal another's.
    /// </summary>
    public static PropertyName LeftMargin {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TelecineAnalyzer_LeftMargin_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName RightMargin {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TelecineAnalyzer_RightMargin_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName TopMargin {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TelecineAnalyzer_TopMargin_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName BottomMargin {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TelecineAnalyzer_BottomMargin_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The default path creates and owns a new native object. The (IntPtr, bool) constructor
    /// instead wraps an existing pointer with whatever ownership the caller passes.
    /// </summary>
    public TelecineAnalyzer() : this(ModulePINVOKE.new_CodeBookProperty_TelecineAnalyzer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Wrapper for the native TelecineCadenceAnalyzer. It offers the four margin keys plus keys for
  /// cadence tracking, frame number, cadence type, start phase and several detection flags, all
  /// read the same way.
  /// </summary>
  public class TelecineCadenceAnalyzer : CodeBookProperty.VideoAnalyzer {
    /// <summary>
    /// Holds the pointer typed as this class. The base wrapper holds the upcast form from the
    /// constructor.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// Converts the pointer for the base wrapper first and then stores the original. Swapping the
    /// two pointers would give the base class an address it cannot use if the native types'
    /// addresses differ.
    /// </summary>
    public TelecineCadenceAnalyzer(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_TelecineCadenceAnalyzer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// Hides the base getCPtr. Passing this object where the base type is expected makes the base
    /// overload run, which returns the base wrapper's upcast handle instead of this one.
    /// </summary>
    public new static global::System.Runtime.InteropServices.HandleRef getCPtr(CodeBookProperty.TelecineCadenceAnalyzer obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Same sequence as the other wrappers, under the same lock: delete through
    /// CodeBookProperty_TelecineCadenceAnalyzer's own delete only if owned, zero the handle, then
    /// dispose the base.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_TelecineCadenceAnalyzer(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public static PropertyName LeftMargin {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TelecineCadenceAnalyzer_LeftMargin_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName RightMargin {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TelecineCadenceAnalyzer_RightMargin_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName TopMargin {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TelecineCadenceAnalyzer_TopMargin_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName BottomMargin {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TelecineCadenceAnalyzer_BottomMargin_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// TrackCadenceChange and CadenceChangeArray are separate keys fetched by separate native
    /// getters. Nothing in this class links one to the other, so any pairing is handled wherever
    /// the keys are used.
    /// </summary>
    public static PropertyName TrackCadenceChange {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TelecineCadenceAnalyzer_TrackCadenceChange_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName CadenceChangeArray {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TelecineCadenceAnalyzer_CadenceChangeArray_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// FrameNumber is only a key. Like every getter here it returns null when the native side hands
    /// back a zero pointer, so callers should check for null before using the key.
    /// </summary>
    public static PropertyName FrameNumber {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TelecineCadenceAnalyzer_FrameNumber_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName CadenceType {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TelecineCadenceAnalyzer_CadenceType_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName StartPhase {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TelecineCadenceAnalyzer_StartPhase_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The three cadence detection keys differ only in the native getter each one calls. Each
    /// access still performs the pending-exception check, so one failing getter throws without
    /// affecting the others.
    /// </summary>
    public static PropertyName TelecineCadence3322Detected {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TelecineCadenceAnalyzer_TelecineCadence3322Detected_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName TelecineCadence3232Detected {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TelecineCadenceAnalyzer_TelecineCadence3232Detected_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName TelecineCadence2224Detected {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TelecineCadenceAnalyzer_TelecineCadence2224Detected_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName TelecineUpperFieldFirst {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TelecineCadenceAnalyzer_TelecineUpperFieldFirst_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// TelecineStartPhase and StartPhase are distinct properties backed by distinct native getters,
    /// even though their names overlap.
    /// </summary>
    public static PropertyName TelecineStartPhase {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TelecineCadenceAnalyzer_TelecineStartPhase_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName TelecineFirstRepeatedField {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TelecineCadenceAnalyzer_TelecineFirstRepeatedField_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates and owns a new native TelecineCadenceAnalyzer, then rethrows any exception recorded
    /// during native construction.
    /// </summary>
    public TelecineCadenceAnalyzer() : this(ModulePINVOKE.new_CodeBookProperty_TelecineCadenceAnalyzer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Wrapper for the native TelecineDetectionAnalyzer, exposing margin keys, a threshold key and a
  /// detection-result key with the same handle and ownership rules as its siblings.
  /// </summary>
  public class TelecineDetectionAnalyzer : CodeBookProperty.VideoAnalyzer {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// The base receives the upcast pointer and this class keeps the original. cMemoryOwn decides
    /// whether Dispose will call the native delete.
    /// </summary>
    public TelecineDetectionAnalyzer(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_TelecineDetectionAnalyzer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// Returns a zero handle for null, or this object's own, non-upcast handle.
    /// </summary>
    public new static global::System.Runtime.InteropServices.HandleRef getCPtr(CodeBookProperty.TelecineDetectionAnalyzer obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The lock covers both this level's delete and base.Dispose, so no other Dispose on the same
    /// instance can interleave between them.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_TelecineDetectionAnalyzer(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public static PropertyName LeftMargin {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TelecineDetectionAnalyzer_LeftMargin_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName RightMargin {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TelecineDetectionAnalyzer_RightMargin_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName TopMargin {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TelecineDetectionAnalyzer_TopMargin_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName BottomMargin {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TelecineDetectionAnalyzer_BottomMargin_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Supplies only the key for the threshold setting. No percentage range is checked in this
    /// class.
    /// </summary>
    public static PropertyName MinimumThresholdPercent {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TelecineDetectionAnalyzer_MinimumThresholdPercent_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// TelecineDetected is read like any other key: a zero native pointer becomes null, and
    /// anything else is wrapped without ownership.
    /// </summary>
    public static PropertyName TelecineDetected {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_TelecineDetectionAnalyzer_TelecineDetected_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Builds an owned native TelecineDetectionAnalyzer through the (IntPtr, bool) constructor.
    /// </summary>
    public TelecineDetectionAnalyzer() : this(ModulePINVOKE.new_CodeBookProperty_TelecineDetectionAnalyzer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Wrapper for the native VideoHistogramAnalyzer, exposing histogram, bucket, margin and mode
  /// keys. Its nested HISTOGRAM_MODE enum lists the mode values.
  /// </summary>
  public class VideoHistogramAnalyzer : CodeBookProperty.VideoAnalyzer {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// The base constructor receives the SWIGUpcast pointer before this body stores the original
    /// pointer in swigCPtr.
    /// </summary>
    public VideoHistogramAnalyzer(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_VideoHistogramAnalyzer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    public new static global::System.Runtime.InteropServices.HandleRef getCPtr(CodeBookProperty.VideoHistogramAnalyzer obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes through CodeBookProperty_VideoHistogramAnalyzer's own delete when owned, then clears
    /// the handle and disposes the base under the same lock.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_VideoHistogramAnalyzer(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public static PropertyName Histogram {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoHistogramAnalyzer_Histogram_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Buckets is a separate key from Histogram, each fetched by its own native getter on every
    /// access.
    /// </summary>
    public static PropertyName Buckets {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoHistogramAnalyzer_Buckets_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName LeftMargin {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoHistogramAnalyzer_LeftMargin_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName RightMargin {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoHistogramAnalyzer_RightMargin_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName TopMargin {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoHistogramAnalyzer_TopMargin_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName BottomMargin {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoHistogramAnalyzer_BottomMargin_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// HistogramMode is the key; HISTOGRAM_MODE below holds the numeric values that go with it.
    /// </summary>
    public static PropertyName HistogramMode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoHistogramAnalyzer_HistogramMode_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public VideoHistogramAnalyzer() : this(ModulePINVOKE.new_CodeBookProperty_VideoHistogramAnalyzer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Values are set explicitly and start at 1. default(HISTOGRAM_MODE) is therefore 0, which
    /// matches neither named member.
    /// </summary>
    public enum HISTOGRAM_MODE {
      HM_COMPONENTS = 1, 
      HM_2D = 2
    }

  }

  /// <summary>
  /// Wrapper for the native VmafAnalyzer, exposing CPU mask, thread count and log level keys. Its
  /// nested LogLevels enum lists the log level values.
  /// </summary>
  public class VmafAnalyzer : CodeBookProperty.VideoAnalyzer {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// Same two-pointer setup as the other wrappers: the upcast pointer goes to the base and the
    /// original pointer is kept here.
    /// </summary>
    public VmafAnalyzer(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_VmafAnalyzer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    public new static global::System.Runtime.InteropServices.HandleRef getCPtr(CodeBookProperty.VmafAnalyzer obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes the native VmafAnalyzer only when owned and always passes on to base.Dispose inside
    /// the lock.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_VmafAnalyzer(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// CpuMask and Threads are separate keys. This class does not tie them together or check one
    /// against the other.
    /// </summary>
    public static PropertyName CpuMask {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VmafAnalyzer_CpuMask_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Threads {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VmafAnalyzer_Threads_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// LogLevel is the key; LogLevels below gives the numeric values.
    /// </summary>
    public static PropertyName LogLevel {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VmafAnalyzer_LogLevel_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates and owns a new native VmafAnalyzer, with the same pending-exception check after
    /// construction.
    /// </summary>
    public VmafAnalyzer() : this(ModulePINVOKE.new_CodeBookProperty_VmafAnalyzer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Values rise from LL_NONE at 0 to LL_DEBUG at 4. LL_NONE is also default(LogLevels), so an
    /// unset field of this type reads as LL_NONE.
    /// </summary>
    public enum LogLevels {
      LL_NONE = 0, 
      LL_ERROR = 1, 
      LL_WARNING = 2, 
      LL_INFO = 3, 
      LL_DEBUG = 4
    }

  }

  /// <summary>
  /// Unlike the analyzers above, VideoCompressor derives from VideoFilter. It carries bit-rate,
  /// key-frame adjustment and padded-duration keys, and AjaH265Compressor builds on it.
  /// </summary>
  public class VideoCompressor : CodeBookProperty.VideoFilter {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// The pointer passed to VideoFilter is converted by
    /// CodeBookProperty_VideoCompressor_SWIGUpcast, and swigCPtr keeps the VideoCompressor-typed
    /// pointer for this level's calls.
    /// </summary>
    public VideoCompressor(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_VideoCompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// Derived wrappers such as AjaH265Compressor hide this getCPtr with their own, so the handle
    /// returned depends on the static type used at the call.
    /// </summary>
    public new static global::System.Runtime.InteropServices.HandleRef getCPtr(CodeBookProperty.VideoCompressor obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes the native VideoCompressor only when owned, then clears this level's handle and
    /// continues into VideoFilter's Dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_VideoCompressor(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// BitRate and MaxBitRate are separate keys. This class enforces no ordering between the values
    /// stored under them.
    /// </summary>
    public static PropertyName BitRate {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoCompressor_BitRate_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName MaxBitRate {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoCompressor_MaxBitRate_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// EnableKeyFrameAdjustment and KeyFrameAdjustment are fetched independently, and this class
    /// does not make one depend on the other.
    /// </summary>
    public static PropertyName EnableKeyFrameAdjustment {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoCompressor_EnableKeyFrameAdjustment_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName KeyFrameAdjustment {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoCompressor_KeyFrameAdjustment_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// PaddedDuration and KeyFramePaddedDuration follow the same getter pattern, each returning
    /// null for a zero native pointer.
    /// </summary>
    public static PropertyName PaddedDuration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoCompressor_PaddedDuration_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName KeyFramePaddedDuration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoCompressor_KeyFramePaddedDuration_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates and owns a new native VideoCompressor; any error recorded during native construction
    /// is rethrown after the wrapper is built.
    /// </summary>
    public VideoCompressor() : this(ModulePINVOKE.new_CodeBookProperty_VideoCompressor(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  public partial class AjaH265Compressor : CodeBookProperty.VideoCompressor {
    /// <summary>
    /// Holds the pointer typed as AjaH265Compressor, separate from the VideoCompressor-level
    /// pointer that the base keeps.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// The base VideoCompressor constructor receives the AjaH265Compressor_SWIGUpcast pointer and,
    /// in turn, converts it again for VideoFilter, so each level of the chain stores the pointer
    /// typed for that level.
    /// </summary>
    public AjaH265Compressor(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_AjaH265Compressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

  }

}

}
