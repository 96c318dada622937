/*
 * Wraps a native teletext service event that carries a page number. As with the other wrappers in
 * this namespace, swigCPtr holds this type's pointer and the base class holds the
 * CTeletextServiceEvent_SWIGUpcast result. Dispose deletes the native object only when the wrapper
 * owns it. Each call rethrows any exception the native side left pending.
 */
namespace Obratia.Dib
{
  using System;
  using System.Runtime.InteropServices;

  public class CTeletextServiceEvent : CServiceEvent {
    private HandleRef swigCPtr;

    public CTeletextServiceEvent(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CTeletextServiceEvent_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CTeletextServiceEvent obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Locks the instance, clears ownership before the delete so a repeated call cannot delete
    /// twice, zeroes the handle, and always lets the base class dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CTeletextServiceEvent(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public static void AutoUpcast(ref CTeletextServiceEvent dibObject) {
    }

    public static CTeletextServiceEvent Upcast(CObject dibObject) {
      if (dibObject == null) return null;
      dibObject.Acquire();
      // The new wrapper takes ownership (true) after Acquire on the source, so its Dispose calls
      // delete_CTeletextServiceEvent.
      CTeletextServiceEvent ret = new CTeletextServiceEvent(dibObject.GetInterfaceCPtr().Handle, true);
      AutoUpcast(ref ret);
      return ret;
    }

    // Debug properties, used by the default Visual Studio debugger
    public object DebugProperties {
      get {
        return Module.DebugProperties.Create(this);
      }
    }

  public static readonly uint Type = ModulePINVOKE.CTeletextServiceEvent_Type_get();
  /// <summary>
  /// The page value goes to the native constructor unchanged, with no managed range check. A native
  /// failure surfaces as the rethrown pending exception.
  /// </summary>
  public CTeletextServiceEvent(int page) : this(ModulePINVOKE.new_CTeletextServiceEvent(page), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the page held by the native event, not a managed copy kept by this wrapper.
  /// </summary>
  public int GetPage() {
    int ret = ModulePINVOKE.CTeletextServiceEvent_GetPage(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CTeletextServiceEvent_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
