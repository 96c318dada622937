/*
 * Wraps the native bitmap overlay converter on top of MediaConverter. Constructors pair the native
 * pointer with an ownership flag, and Dispose deletes an owned native object once. Static
 * properties hand out non-owned names for the overlay's mode, alpha, reference bitmap, size and
 * position. The nested OverlayModeType supplies the two integer mode codes.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public partial class CodeBookProperty : IDisposable {
  public class BitmapOverlayConverter : MediaConverter {
    private HandleRef swigCPtr;

    /// <summary>
    /// MediaConverter receives the upcast pointer; this class keeps the original cPtr for its own
    /// native delete.
    /// </summary>
    public BitmapOverlayConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_BitmapOverlayConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(BitmapOverlayConverter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          // Ownership is cleared before the delete, so a repeat Dispose or the base chain cannot
          // delete twice.
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_BitmapOverlayConverter(swigCPtr);
          }
          // With the handle zeroed, later calls go straight to base.Dispose.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Each property below wraps a non-owned native pointer, returns null for a zero pointer, and
    /// rethrows any pending native exception.
    /// </summary>
    public static PropertyName OverlayMode {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_BitmapOverlayConverter_OverlayMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName OverlayAlpha {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_BitmapOverlayConverter_OverlayAlpha_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName BitmapReference {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_BitmapOverlayConverter_BitmapReference_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName OverlayWidth {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_BitmapOverlayConverter_OverlayWidth_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName OverlayHeight {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_BitmapOverlayConverter_OverlayHeight_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// OverlayPosX and OverlayPosY are separate names, each read from its own native getter.
    /// </summary>
    public static PropertyName OverlayPosX {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_BitmapOverlayConverter_OverlayPosX_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName OverlayPosY {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_BitmapOverlayConverter_OverlayPosY_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// This enum is nested in BitmapOverlayConverter and is a separate type from
    /// MetadataBitmapConverter.OverlayModeType. Converting between the two needs an explicit cast,
    /// which would map ALPHA_BLEND 0 to None and BITMAP_MASK 1 to Tiq.
    /// </summary>
    public enum OverlayModeType {
      ALPHA_BLEND = 0,
      BITMAP_MASK = 1
    };

    /// <summary>
    /// Creates and owns a new native converter, so this wrapper's Dispose deletes it. A native
    /// failure is rethrown once the chained constructor returns.
    /// </summary>
    public BitmapOverlayConverter() : this(ModulePINVOKE.new_CodeBookProperty_BitmapOverlayConverter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

}

}
