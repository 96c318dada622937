/*
 * Wraps a native metadata-bitmap converter for managed callers. A static helper yields the native
 * handle, and Dispose deletes an owned native object once. Static properties hand out
 * property-name objects read from the native library and need no instance. Every native call is
 * followed by a SWIGPendingException check, so an error raised natively surfaces as a managed
 * exception right after the call that caused it. The nested OverlayModeType enum supplies integer
 * codes beside the overlay-mode names.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public partial class CodeBookProperty : IDisposable {
  public partial class MetadataBitmapConverter : MediaConverter {
    /// <summary>
    /// A null wrapper maps to a HandleRef holding IntPtr.Zero, so native calls receive a null
    /// pointer and no NullReferenceException is raised here.
    /// </summary>
    public static HandleRef getCPtr(MetadataBitmapConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The lock on the instance stops two threads disposing at once from both reaching the native
    /// delete.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            // Ownership is cleared before the delete, so a repeated or re-entrant Dispose sees
            // false and cannot delete the same native object twice.
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_MetadataBitmapConverter(swigCPtr);
          }
          // Zeroing the handle sends any later Dispose straight to the base call. Wrappers that
          // never owned their memory are detached here without a delete.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // The base Dispose runs on every call, including repeats after the handle is already zero.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Each static property takes the same steps. It fetches a pointer from the native library and
    /// wraps it with ownership false, so disposing the PropertyName leaves the native name alone. A
    /// zero pointer becomes null, and any pending native exception is rethrown before returning.
    /// </summary>
    public static PropertyName FrameDuration {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MetadataBitmapConverter_FrameDuration_get();
        // The wrapper is built before the exception check. If an exception is pending it is
        // thrown, and this non-owning wrapper is simply dropped.
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName TimeScale {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MetadataBitmapConverter_TimeScale_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName BitmapWidth {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MetadataBitmapConverter_BitmapWidth_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName BitmapHeight {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MetadataBitmapConverter_BitmapHeight_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName StringForegroundColor {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MetadataBitmapConverter_StringForegroundColor_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName StringBackgroundColor {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MetadataBitmapConverter_StringBackgroundColor_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName RegionBackgroundColor {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MetadataBitmapConverter_RegionBackgroundColor_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName FontSize {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MetadataBitmapConverter_FontSize_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Like every getter here, this returns null when the native side hands back a zero pointer, so
    /// callers should check before use.
    /// </summary>
    public static PropertyName UserText1 {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MetadataBitmapConverter_UserText1_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName UserText2 {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MetadataBitmapConverter_UserText2_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName UserText3 {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MetadataBitmapConverter_UserText3_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName UserText4 {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MetadataBitmapConverter_UserText4_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName OverlayMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MetadataBitmapConverter_OverlayMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName OverlayModeTopRight {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MetadataBitmapConverter_OverlayModeTopRight_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName OverlayModeBottomLeft {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MetadataBitmapConverter_OverlayModeBottomLeft_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName OverlayModeBottomRight {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_MetadataBitmapConverter_OverlayModeBottomRight_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Only All and None have explicit values; the rest count up from None. That gives Tiq 1,
    /// Timecode 2, User1 3, User2 4, User3 5 and User4 6. These are not powers of two, so OR-ing
    /// members does not combine them: Tiq | Timecode gives 3, which equals User1.
    /// </summary>
    public enum OverlayModeType {
      All = -1,
      None = 0,
      Tiq,
      Timecode,
      User1,
      User2,
      User3,
      User4
    };

    /// <summary>
    /// Creates a new native object and wraps it with ownership true, so this wrapper's Dispose
    /// deletes it. A native failure during creation is rethrown here, after the chained constructor
    /// has run.
    /// </summary>
    public MetadataBitmapConverter() : this(ModulePINVOKE.new_CodeBookProperty_MetadataBitmapConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

}

}
