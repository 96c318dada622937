/*
 * Binds a native format converter to .NET. The wrapper keeps its own native handle next to the
 * base-class handle and exposes native property-name keys through static getters. It also defines
 * two enums numbered from 1 and hands out an interface-typed pointer. Objects come from the
 * parameterless constructor, which creates and owns a native instance, or from the pointer
 * constructor. Dispose deletes the native object only when it is owned, then clears the handle and
 * calls the base class. Every key getter reads a native pointer, maps zero to null, wraps it and
 * rethrows any pending native exception.
 */
namespace Obratia.Dib {

public partial class CodeBookProperty {
  public class VideoFormatConverter : VideoConverter, SelectableComputeSwigInterface {
    /// <summary>
    /// Handle to the native object as this class's own type, held apart from the handle given to
    /// the base class; Dispose replaces it with a zero handle.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// The base constructor receives the pointer after it passes through SWIGUpcast, together with
    /// cMemoryOwn, which later decides in Dispose whether the native object is deleted. This class
    /// stores the unconverted pointer. The HandleRef keeps this wrapper reachable while a native
    /// call is using the pointer.
    /// </summary>
    public VideoFormatConverter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_VideoFormatConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// Returns a zero HandleRef for a null argument, so callers can pass null across to native
    /// code; after Dispose it also yields a zero handle because the field has been cleared.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(VideoFormatConverter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Locking on this keeps two concurrent Dispose calls from both deleting the native object. A
    /// second call finds the handle already zero and skips the delete, but it still runs
    /// base.Dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            // The flag is cleared before the delete call, so no later Dispose can delete the same
            // native object a second time.
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_VideoFormatConverter(swigCPtr);
          }
          // The handle is zeroed even when the object was not owned, so getCPtr then hands native
          // code a null pointer rather than the old address.
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        // Runs after this class's own cleanup, so the base-class disposal always follows the typed
        // delete.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Hidden from editor completion. Because the implementation is explicit, it is reached only
    /// through a SelectableComputeSwigInterface reference. Each call asks the native side for an
    /// interface pointer derived from this object's handle and returns a new HandleRef bound to
    /// this wrapper; after Dispose, the zero handle is what gets passed.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    global::System.Runtime.InteropServices.HandleRef SelectableComputeSwigInterface.GetInterfaceCPtr() {
      return new global::System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CodeBookProperty_VideoFormatConverter_SelectableComputeSwigInterface_GetInterfaceCPtr(swigCPtr.Handle));
    }

    /// <summary>
    /// Members start at 1, so default(CONVERSION_STRATEGY), which is 0, matches no named value.
    /// </summary>
    public enum CONVERSION_STRATEGY {
      CS_SPEED = 1,
      CS_QUALITY = 2
    }

    /// <summary>
    /// Numbered 1 to 4; as with the strategy enum, 0 names no member.
    /// </summary>
    public enum ROUNDING_MODE {
      RM_DOWN = 1,
      RM_UP = 2,
      RM_NEAREST = 3,
      RM_DITHER = 4
    }

    /// <summary>
    /// Obsolete without the error flag, so callers still compile but get a warning; the getter
    /// itself still reads the native key.
    /// </summary>
    [global::System.Obsolete("Deprecated on 2/23/21")]
    public static PropertyName BottomUp {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoFormatConverter_BottomUp_get();
        // A zero pointer becomes null rather than a wrapper, so callers must handle a null key;
        // the PropertyName is built with false, unlike the true this class passes when it creates
        // its own native object.
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        // The pending-exception check comes after wrapping, so a native error replaces the result
        // with an exception even when a pointer came back.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName MatrixCoefficients {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoFormatConverter_MatrixCoefficients_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName VideoRange {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoFormatConverter_VideoRange_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AlphaRange {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoFormatConverter_AlphaRange_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ChromaSiting {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoFormatConverter_ChromaSiting_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    [global::System.Obsolete("Deprecated on 12/10/21")]
    public static PropertyName RoundingMode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoFormatConverter_RoundingMode_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ConversionStrategy {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoFormatConverter_ConversionStrategy_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    [global::System.Obsolete("Deprecated on 2/23/21")]
    public static PropertyName MaxThreads {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoFormatConverter_MaxThreads_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    [global::System.Obsolete("Deprecated on 2/23/21")]
    public static PropertyName QueueSize {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoFormatConverter_QueueSize_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName BitDepth {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoFormatConverter_BitDepth_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Subsampling {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoFormatConverter_Subsampling_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// This uses a different native entry point from the composition converter's ComputeMode, so
    /// the two same-named keys come from different native getters.
    /// </summary>
    public static PropertyName ComputeMode {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoFormatConverter_ComputeMode_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName DeviceIndex {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoFormatConverter_DeviceIndex_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates the native object first, then chains to the pointer constructor with ownership true
    /// so that Dispose will delete it; the pending check afterwards turns a native construction
    /// error into an exception.
    /// </summary>
    public VideoFormatConverter() : this(ModulePINVOKE.new_CodeBookProperty_VideoFormatConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

}

}
