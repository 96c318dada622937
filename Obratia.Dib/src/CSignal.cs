/*
 * Wraps a native signal object in a managed class. Callers can query its index range, count and
 * inspect its video, audio and subtitle media, wait for media, and exchange device messages. Every
 * method passes the stored native handle to a ModulePINVOKE entry point, then checks
 * SWIGPendingException and rethrows any error the native side recorded during that call. Native
 * pointers handed back become owning wrappers, or null when the pointer is zero. Disposal deletes
 * the native object at most once and then chains to the base class, which keeps its own handle to
 * the upcast pointer.
 */
namespace Obratia.Dib {
 using System;
 using System.Runtime.InteropServices;

public class CSignal : CProperties {
  /// <summary>
  /// Handle to the object as a CSignal. The base class receives a separate pointer converted by
  /// CSignal_SWIGUpcast, which need not be the same address, so calls made here must use this
  /// field.
  /// </summary>
  private HandleRef swigCPtr;

  public CSignal(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSignal_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CSignal obj) {
    // A null wrapper maps to a zero handle, so native entry points receive a null pointer instead
    // of the call failing in managed code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking on the instance keeps an explicit Dispose and the finalizer from both reaching the
    // native delete at once.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so base.Dispose sees the same inherited flag as
          // not owning, and a repeated call cannot delete again.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSignal(swigCPtr);
        }
        // Zeroing the handle makes a second Dispose skip this block, and any later call on this
        // wrapper passes a null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CSignal dibObject) {
  }

  public static CSignal Upcast(CObject dibObject) {
    if (dibObject == null) {
        return null;
    }
    // The source is acquired before its interface pointer is wrapped with ownership set, so the
    // new wrapper holds its own claim apart from the source's; a null source returns null with
    // nothing acquired.
    dibObject.Acquire();
    CSignal upcast = new CSignal(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref upcast);
    return upcast;
  }

  public object DebugProperties {
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  public virtual Result BeginIndex() {
    // The native result is wrapped with true, the flag the other wrappers here use for ownership,
    // and the pending-exception check runs only after that wrapper exists.
    Result ret = new Result(ModulePINVOKE.CSignal_BeginIndex(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result EndIndex() {
    Result ret = new Result(ModulePINVOKE.CSignal_EndIndex(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetVideoMediaCount() {
    int ret = ModulePINVOKE.CSignal_GetVideoMediaCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CVideoProperties GetVideoProperties(int index) {
    IntPtr cPtr = ModulePINVOKE.CSignal_GetVideoProperties(swigCPtr, index);
    // A zero pointer from native code yields null rather than a wrapper, and the index is
    // forwarded without any managed range check.
    CVideoProperties ret = (cPtr == IntPtr.Zero) ? null : new CVideoProperties(cPtr, true);
    CVideoProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetAudioMediaCount() {
    int ret = ModulePINVOKE.CSignal_GetAudioMediaCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CAudioProperties GetAudioProperties(int index) {
    IntPtr cPtr = ModulePINVOKE.CSignal_GetAudioProperties(swigCPtr, index);
    CAudioProperties ret = (cPtr == IntPtr.Zero) ? null : new CAudioProperties(cPtr, true);
    CAudioProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetSubtitleMediaCount() {
    int ret = ModulePINVOKE.CSignal_GetSubtitleMediaCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CSubtitleProperties GetSubtitleProperties(int index) {
    IntPtr cPtr = ModulePINVOKE.CSignal_GetSubtitleProperties(swigCPtr, index);
    CSubtitleProperties ret = (cPtr == IntPtr.Zero) ? null : new CSubtitleProperties(cPtr, true);
    CSubtitleProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsVideoReady(int index) {
    bool ret = ModulePINVOKE.CSignal_IsVideoReady(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsAudioReady(int index) {
    bool ret = ModulePINVOKE.CSignal_IsAudioReady(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsSubtitleReady(int index) {
    bool ret = ModulePINVOKE.CSignal_IsSubtitleReady(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool WaitForMedia(int milliseconds) {
    bool ret = ModulePINVOKE.CSignal_WaitForMedia(swigCPtr, milliseconds);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Message(CDeviceMessage request, out CDeviceMessage response) {
    // Eight bytes of unmanaged memory serve as the out-pointer slot, which is enough for a pointer
    // in both 32-bit and 64-bit processes.
    IntPtr responsePtr = Marshal.AllocHGlobal(8);
    HandleRef responseRef = new HandleRef(responsePtr, responsePtr);
    // The slot is zeroed first so that, if native code never writes it, the read in finally yields
    // zero and response becomes null.
    Marshal.WriteIntPtr(responsePtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CSignal_Message(swigCPtr, CDeviceMessage.getCPtr(request), responseRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // Because this runs in finally, the slot is read and freed even when the native call or the
      // pending-exception check throws, so the unmanaged block is not leaked.
      IntPtr cPtr = Marshal.ReadIntPtr(responsePtr);
      Marshal.FreeHGlobal(responsePtr);
      if (cPtr == IntPtr.Zero)
        response = null;
      else {
        // A non-zero pointer is wrapped with ownership, so disposing the response falls to the
        // caller.
        response = new CDeviceMessage(cPtr, true);
        CDeviceMessage.AutoUpcast(ref response);
      }
    }
  }

}

}
