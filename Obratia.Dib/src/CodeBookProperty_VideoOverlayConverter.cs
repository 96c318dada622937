/*
 * Binds a native overlay converter to .NET by pairing a typed native handle with the base
 * converter's upcast handle, and publishes native property-name keys as static getters. Some keys
 * carry no attribute, while others are marked Obsolete with messages that name replacements.
 * Construction either wraps an existing pointer or creates and owns a fresh native object. Dispose
 * releases the native object only when it is owned, and then hands off to the base class.
 */
namespace Obratia.Dib {

public partial class CodeBookProperty {
  /// <summary>
  /// Unlike the format converter, this class implements no interface beyond its base, so it offers
  /// no interface-typed pointer.
  /// </summary>
  public class VideoOverlayConverter : VideoConverter {
    /// <summary>
    /// Handle typed as this class; Dispose clears it to zero, and a zero handle is how later calls
    /// recognise a released object.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// The pointer goes through SWIGUpcast for the base constructor while the raw pointer is stored
    /// here; wrapping it in a HandleRef keeps this object reachable for the length of any native
    /// call that takes the handle.
    /// </summary>
    public VideoOverlayConverter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_VideoOverlayConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null argument yields a zero handle instead of throwing, which lets native code receive a
    /// null pointer.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(VideoOverlayConverter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The lock serializes concurrent disposal, and only the first call that finds a non-zero
    /// handle and ownership reaches the native delete.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            // Ownership is cleared before deleting, so if the delete throws, a later Dispose skips
            // the delete and only zeroes the handle.
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_VideoOverlayConverter(swigCPtr);
          }
          // Reached whether or not the object was owned, so a borrowed pointer is also forgotten
          // at disposal.
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        // Base disposal runs on every call, including repeat calls that find the handle already
        // zero.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// The key is fetched anew on each read, so two non-null reads return two distinct PropertyName
    /// objects and reference comparison between them fails.
    /// </summary>
    public static PropertyName VideoOverlays {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoOverlayConverter_VideoOverlays_get();
        // A zero native pointer maps to null, and the wrapper is built with false as its flag, the
        // opposite of what the owning constructor passes.
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        // Checked after wrapping, so a native error turns the read into an exception and the
        // wrapper just built is never returned.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Obsolete keys still compile, with a warning, and still return the native key; the message
    /// names the key to use instead.
    /// </summary>
    [global::System.Obsolete("Deprecated on 8/30/16. Please use Group instead.")]
    public static PropertyName VideoOverlayGroup {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoOverlayConverter_VideoOverlayGroup_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    [global::System.Obsolete("Deprecated on 8/30/16. Please use Bitmap instead.")]
    public static PropertyName VideoOverlayBitmap {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoOverlayConverter_VideoOverlayBitmap_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The width, height and two position keys share one message that points to the edge keys Top,
    /// Bottom, Left and Right.
    /// </summary>
    [global::System.Obsolete("Deprecated on 8/30/16. Please Top, Bottom, Left, Right instead.")]
    public static PropertyName VideoOverlayWidth {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoOverlayConverter_VideoOverlayWidth_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    [global::System.Obsolete("Deprecated on 8/30/16. Please Top, Bottom, Left, Right instead.")]
    public static PropertyName VideoOverlayHeight {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoOverlayConverter_VideoOverlayHeight_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    [global::System.Obsolete("Deprecated on 8/30/16. Please Top, Bottom, Left, Right instead.")]
    public static PropertyName VideoOverlayPosX {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoOverlayConverter_VideoOverlayPosX_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    [global::System.Obsolete("Deprecated on 8/30/16. Please Top, Bottom, Left, Right instead.")]
    public static PropertyName VideoOverlayPosY {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoOverlayConverter_VideoOverlayPosY_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Group is itself marked obsolete, and its message suggests several overlay converters
    /// instead.
    /// </summary>
    [global::System.Obsolete("Deprecated on 8/30/16. Please use multiple overlay converters to achieve the same results.")]
    public static PropertyName Group {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoOverlayConverter_Group_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Bitmap, Top, Bottom, Left and Right carry no Obsolete attribute, so they compile without
    /// warnings.
    /// </summary>
    public static PropertyName Bitmap {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoOverlayConverter_Bitmap_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Top {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoOverlayConverter_Top_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Bottom {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoOverlayConverter_Bottom_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Left {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoOverlayConverter_Left_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Right {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoOverlayConverter_Right_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Each key, this one included, comes from its own native getter and none is cached on the
    /// managed side, so every read crosses into native code.
    /// </summary>
    public static PropertyName OverlayExtensions {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoOverlayConverter_OverlayExtensions_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName OverlayAnalysis {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.CodeBookProperty_VideoOverlayConverter_OverlayAnalysis_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The native object is created before chaining, and ownership true makes the Dispose above
    /// delete it; if creation left a native exception pending, that exception is thrown after the
    /// wrapper has been built.
    /// </summary>
    public VideoOverlayConverter() : this(ModulePINVOKE.new_CodeBookProperty_VideoOverlayConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

}

}
