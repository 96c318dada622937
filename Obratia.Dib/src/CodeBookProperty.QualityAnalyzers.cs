/*
 * Wraps a set of native video analyzer objects for managed code, each a VideoAnalyzer subclass
 * nested inside CodeBookProperty. An analyzer is created in one of two ways. The parameterless
 * constructor asks the native side for a new object and takes ownership of it. The pointer
 * constructor adopts an existing pointer with an ownership flag chosen by the caller, and hands an
 * upcast copy of that pointer to the base class. Static properties fetch PropertyName values from
 * per-class native getters. After every native call the code checks SWIGPendingException and
 * rethrows any error recorded there, and Dispose releases the native object before VideoAnalyzer's
 * own disposal runs.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public partial class CodeBookProperty : IDisposable {

  public partial class MacroblockDetectionAnalyzer : VideoAnalyzer {
    /// <summary>
    /// Every static accessor in this file follows one pattern. It calls the native getter and wraps
    /// a non-zero pointer in a fresh PropertyName, passing false as its ownership flag. A zero
    /// pointer yields null. If the call left a pending exception, it throws before returning.
    /// Because a new wrapper is built on every read, two reads of the same property never return
    /// the same reference, and nothing is cached between reads.
    /// </summary>
    public static PropertyName BottomMargin { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MacroblockDetectionAnalyzer_BottomMargin_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    /// <summary>
    /// Members marked Obsolete, like this one, compile with a warning rather than an error, because
    /// the attribute is given only a message. Reading one still calls its native getter exactly as
    /// the other accessors do.
    /// </summary>
    [System.Obsolete("Deprecated on 5/8/2023. Please use CMacroblockDetectionAnalysis instead.")]
    public static PropertyName MacroblockAverage { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MacroblockDetectionAnalyzer_MacroblockAverage_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    [System.Obsolete("Deprecated on 5/8/2023. Please use CMacroblockDetectionAnalysis instead.")]
    public static PropertyName MacroblockMaximum { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MacroblockDetectionAnalyzer_MacroblockMaximum_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    [System.Obsolete("Deprecated on 5/8/2023. Please use CMacroblockDetectionAnalysis instead.")]
    public static PropertyName MacroblockMaximumTime { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MacroblockDetectionAnalyzer_MacroblockMaximumTime_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    /// <summary>
    /// Asks the native side for a new analyzer and chains to the pointer constructor with true, so
    /// this wrapper owns the native object. The pending-exception check runs only after the chained
    /// constructor has finished. If it throws, the caller never receives the object.
    /// </summary>
    public MacroblockDetectionAnalyzer() : this(ModulePINVOKE.new_CodeBookProperty_MacroblockDetectionAnalyzer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Keeps two views of one native object. Its own swigCPtr holds the pointer as passed in, while
  /// VideoAnalyzer receives the upcast pointer. Class-specific calls such as the delete in Dispose
  /// use swigCPtr, not the base's handle.
  /// </summary>
  public class PsnrAnalyzer : VideoAnalyzer {
    /// <summary>
    /// Native pointer typed as this class. Dispose resets it to IntPtr.Zero, which is how a later
    /// Dispose call sees there is nothing left to release.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Adopts an existing native pointer. The base class gets the result of the upcast function,
    /// which need not equal cPtr, while this class stores cPtr unchanged. cMemoryOwn decides
    /// whether Dispose will delete the object, so pass true only when nothing else will free it.
    /// </summary>
    public PsnrAnalyzer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_PsnrAnalyzer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Unwraps an analyzer for use as a native argument. A null wrapper yields a HandleRef around
    /// IntPtr.Zero instead of throwing, so a missing analyzer reaches native code as a null
    /// pointer. Holding the wrapper in the HandleRef keeps it reachable until the platform call
    /// returns.
    /// </summary>
    public static HandleRef getCPtr(PsnrAnalyzer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs under a lock on the instance, so two threads disposing at once cannot both pass the
    /// handle check and delete the same native object twice.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            // The ownership flag is cleared before the delete call. If the delete throws or
            // disposal is entered again, the same pointer is never handed to delete a second time.
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_PsnrAnalyzer(swigCPtr);
          }
          // The handle is zeroed whether or not this wrapper owned the object. A non-owning
          // wrapper therefore also stops using a pointer whose owner may already have freed it.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Reached on every Dispose, including calls made after the handle was already zeroed, so
        // VideoAnalyzer's disposal always runs. That includes a second Dispose, which is why this
        // base call sits outside the handle check.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Each margin accessor calls this class's own native getter rather than one shared across
    /// analyzers. Whether the returned names coincide with another class's LeftMargin is decided
    /// natively, not here.
    /// </summary>
    public static PropertyName LeftMargin { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_PsnrAnalyzer_LeftMargin_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName RightMargin { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_PsnrAnalyzer_RightMargin_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName TopMargin { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_PsnrAnalyzer_TopMargin_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName BottomMargin { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_PsnrAnalyzer_BottomMargin_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    /// <summary>
    /// Psnr, GlobalPsnr and AveragePsnr each come from a distinct native getter. A null result
    /// means that getter returned a zero pointer, so callers using the value as a key should check
    /// for null.
    /// </summary>
    public static PropertyName Psnr { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_PsnrAnalyzer_Psnr_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName GlobalPsnr { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_PsnrAnalyzer_GlobalPsnr_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName AveragePsnr { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_PsnrAnalyzer_AveragePsnr_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    /// <summary>
    /// Creates and owns a fresh native analyzer through the pointer constructor. Any error raised
    /// natively surfaces here after swigCPtr has already been set.
    /// </summary>
    public PsnrAnalyzer() : this(ModulePINVOKE.new_CodeBookProperty_PsnrAnalyzer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Uses the same ownership and disposal scheme as PsnrAnalyzer, but with its own upcast, delete
  /// and getter entry points.
  /// </summary>
  public class QualityIndexAnalyzer : VideoAnalyzer {
    private HandleRef swigCPtr;

    /// <summary>
    /// The upcast result goes to VideoAnalyzer, and cPtr is kept for this class's delete.
    /// </summary>
    public QualityIndexAnalyzer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_QualityIndexAnalyzer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(QualityIndexAnalyzer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes through the QualityIndexAnalyzer entry point with the pointer that was not upcast,
    /// then defers to the base. Each analyzer class in this file keeps its own copy of this
    /// sequence.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_QualityIndexAnalyzer(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public static PropertyName LeftMargin { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_QualityIndexAnalyzer_LeftMargin_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName RightMargin { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_QualityIndexAnalyzer_RightMargin_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName TopMargin { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_QualityIndexAnalyzer_TopMargin_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName BottomMargin { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_QualityIndexAnalyzer_BottomMargin_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    /// <summary>
    /// QualityIndex and AverageQualityIndex are read from separate getters, and each read crosses
    /// into native code again.
    /// </summary>
    public static PropertyName QualityIndex { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_QualityIndexAnalyzer_QualityIndex_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName AverageQualityIndex { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_QualityIndexAnalyzer_AverageQualityIndex_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    /// <summary>
    /// Passes true as the ownership flag, so this wrapper's Dispose deletes the native analyzer it
    /// creates here.
    /// </summary>
    public QualityIndexAnalyzer() : this(ModulePINVOKE.new_CodeBookProperty_QualityIndexAnalyzer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Besides the four margin accessors, exposes TreatFirstFrameAsSceneChange, Window and an
  /// obsolete Motion accessor, all fetched on demand.
  /// </summary>
  public class SceneChangeAnalyzer : VideoAnalyzer {
    private HandleRef swigCPtr;

    /// <summary>
    /// Stores cPtr for the SceneChangeAnalyzer delete, while the base holds the upcast pointer.
    /// </summary>
    public SceneChangeAnalyzer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_SceneChangeAnalyzer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(SceneChangeAnalyzer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Holds the instance lock for the whole sequence, so the ownership check, delete, handle reset
    /// and base disposal happen as one step for other threads.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_SceneChangeAnalyzer(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public static PropertyName LeftMargin { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SceneChangeAnalyzer_LeftMargin_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName RightMargin { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SceneChangeAnalyzer_RightMargin_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName TopMargin { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SceneChangeAnalyzer_TopMargin_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName BottomMargin { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SceneChangeAnalyzer_BottomMargin_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    /// <summary>
    /// Returns only a PropertyName. The value associated with this name is read and written
    /// wherever the name is used, not in this accessor.
    /// </summary>
    public static PropertyName TreatFirstFrameAsSceneChange { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SceneChangeAnalyzer_TreatFirstFrameAsSceneChange_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName Window { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SceneChangeAnalyzer_Window_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    /// <summary>
    /// Still callable, but it produces a compile-time warning at each use site, with the message
    /// pointing to where the replacement is found.
    /// </summary>
    [System.Obsolete("Deprecated on 11/1/2023. Please use the SceneChangeAnalysis found in the Analysis object on the media sample.")]
    public static PropertyName Motion { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SceneChangeAnalyzer_Motion_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    /// <summary>
    /// Creates an owned native SceneChangeAnalyzer and rethrows any native error pending after
    /// creation.
    /// </summary>
    public SceneChangeAnalyzer() : this(ModulePINVOKE.new_CodeBookProperty_SceneChangeAnalyzer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Exposes 21 static PropertyName accessors, more than any other analyzer in this file. Each one
  /// reads its own native getter on every access.
  /// </summary>
  public class SlateDetectionAnalyzer : VideoAnalyzer {
    private HandleRef swigCPtr;

    /// <summary>
    /// The base class receives the upcast pointer, while this class keeps cPtr for its own delete
    /// call.
    /// </summary>
    public SlateDetectionAnalyzer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_SlateDetectionAnalyzer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(SlateDetectionAnalyzer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// If the wrapper does not own the native object, only the handle is cleared and no native
    /// delete happens.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_SlateDetectionAnalyzer(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// The margin accessors repeat the pattern of the other analyzers, but call the
    /// SlateDetectionAnalyzer getters.
    /// </summary>
    public static PropertyName LeftMargin { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SlateDetectionAnalyzer_LeftMargin_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName RightMargin { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SlateDetectionAnalyzer_RightMargin_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName TopMargin { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SlateDetectionAnalyzer_TopMargin_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName BottomMargin { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SlateDetectionAnalyzer_BottomMargin_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    /// <summary>
    /// BlacknessThreshold through DetectColorBars are six more getters with the same
    /// null-on-zero-pointer and rethrow behaviour.
    /// </summary>
    public static PropertyName BlacknessThreshold { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SlateDetectionAnalyzer_BlacknessThreshold_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName MinimumThresholdPercent { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SlateDetectionAnalyzer_MinimumThresholdPercent_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName MaximumBlackFrames { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SlateDetectionAnalyzer_MaximumBlackFrames_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName MinimumSlateDuration { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SlateDetectionAnalyzer_MinimumSlateDuration_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName MaximumSlateDuration { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SlateDetectionAnalyzer_MaximumSlateDuration_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName DetectColorBars { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SlateDetectionAnalyzer_DetectColorBars_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    /// <summary>
    /// SlateStart, SlateEnd and SlateDuration are read independently. Nothing here computes one
    /// from the others, so each needs its own native call.
    /// </summary>
    public static PropertyName SlateStart { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SlateDetectionAnalyzer_SlateStart_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName SlateEnd { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SlateDetectionAnalyzer_SlateEnd_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName SlateDuration { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SlateDetectionAnalyzer_SlateDuration_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    /// <summary>
    /// The Spot accessors mirror the Slate trio, each with a distinct native getter.
    /// </summary>
    public static PropertyName SpotStart { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SlateDetectionAnalyzer_SpotStart_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName SpotEnd { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SlateDetectionAnalyzer_SpotEnd_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName SpotDuration { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SlateDetectionAnalyzer_SpotDuration_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    /// <summary>
    /// ColorBarsDetected and ColorBarsSegmentCount precede three more ColorBar accessors. Note that
    /// those three use the singular ColorBar prefix, so the names must be spelled exactly as
    /// declared.
    /// </summary>
    public static PropertyName ColorBarsDetected { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SlateDetectionAnalyzer_ColorBarsDetected_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName ColorBarsSegmentCount { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SlateDetectionAnalyzer_ColorBarsSegmentCount_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName ColorBarStart { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SlateDetectionAnalyzer_ColorBarStart_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName ColorBarEnd { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SlateDetectionAnalyzer_ColorBarEnd_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName ColorBarDuration { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SlateDetectionAnalyzer_ColorBarDuration_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    /// <summary>
    /// Creates an owned native SlateDetectionAnalyzer and rethrows any native error left pending.
    /// </summary>
    public SlateDetectionAnalyzer() : this(ModulePINVOKE.new_CodeBookProperty_SlateDetectionAnalyzer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Uses the same ownership pattern as the analyzers above, with its own upcast, delete and getter
  /// entry points.
  /// </summary>
  public class SsimAnalyzer : VideoAnalyzer {
    private HandleRef swigCPtr;

    /// <summary>
    /// Keeps cPtr for the SsimAnalyzer delete and passes the upcast pointer to VideoAnalyzer.
    /// </summary>
    public SsimAnalyzer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_SsimAnalyzer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(SsimAnalyzer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes only while the handle is non-zero and the wrapper still owns the object, then always
    /// runs the base disposal.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_SsimAnalyzer(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// The margin accessors call SsimAnalyzer-specific getters and return a new wrapper on each
    /// read.
    /// </summary>
    public static PropertyName LeftMargin { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SsimAnalyzer_LeftMargin_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName RightMargin { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SsimAnalyzer_RightMargin_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName TopMargin { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SsimAnalyzer_TopMargin_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName BottomMargin { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SsimAnalyzer_BottomMargin_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    /// <summary>
    /// StepSize, AverageSsim and Ssim are each fetched from their own native getter.
    /// </summary>
    public static PropertyName StepSize { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SsimAnalyzer_StepSize_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName AverageSsim { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SsimAnalyzer_AverageSsim_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    public static PropertyName Ssim { get { IntPtr cPtr = ModulePINVOKE.CodeBookProperty_SsimAnalyzer_Ssim_get(); PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

    /// <summary>
    /// Creates and owns a new native SsimAnalyzer. Any pending native error is thrown after the
    /// handle has been stored.
    /// </summary>
    public SsimAnalyzer() : this(ModulePINVOKE.new_CodeBookProperty_SsimAnalyzer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  public partial class SsimWaveAnalyzer : VideoAnalyzer {
    /// <summary>
    /// Native pointer typed as SsimWaveAnalyzer, separate from the upcast handle held by
    /// VideoAnalyzer.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Like the other analyzers, passes the upcast pointer to the base and stores the original
    /// cPtr. The ownership flag goes to VideoAnalyzer unchanged.
    /// </summary>
    public SsimWaveAnalyzer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_SsimWaveAnalyzer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }
  }

}

}
