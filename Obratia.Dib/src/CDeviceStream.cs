/*
 * Wraps a native device stream. Each member calls a ModulePINVOKE entry point with this wrapper's
 * pointer and then rethrows any exception the native side marked as pending, so errors appear only
 * after the native call returns. Native objects that come back (name, identifier, property sets,
 * text) are wrapped as owning objects, or returned as null when the pointer is zero. Dispose
 * deletes the native object only while this wrapper owns it. Upcast calls Acquire on its source
 * before it builds a second owning wrapper. Derived wrappers such as CDeviceOutputStream chain
 * their Dispose into this one.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CDeviceStream : IProperties, CObject {
  /// <summary>
  /// This level's own native pointer. It is kept apart from the converted pointer that the base
  /// class receives.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer after CDeviceStream_SWIGUpcast converts it, while this level keeps
  /// the original. Each level therefore addresses the native object through the pointer that
  /// matches its own type.
  /// </summary>
  public CDeviceStream(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CDeviceStream_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CDeviceStream obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locked so concurrent calls can't both delete. Clearing the shared ownership flag before the
    // delete stops base levels from deleting again. A second call finds a zero handle and only
    // forwards to the base.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CDeviceStream(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Hidden from editor listings and reachable only through a CObject reference. Upcast wraps the
  /// interface pointer this returns.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CDeviceStream_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// The body is empty, so the reference passed in stays as it is.
  /// </summary>
  public static void AutoUpcast(ref CDeviceStream dibObject) {
  }

  public static CDeviceStream Upcast( CObject dibObject ) {
    if( dibObject == null )
      return null;
    // Acquire comes before the wrap because the new wrapper owns the same native interface pointer
    // and deletes it on its own Dispose.
    dibObject.Acquire();
    CDeviceStream dibUpcastObject = new CDeviceStream(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref dibUpcastObject);
    return dibUpcastObject;
  }

  public object DebugProperties { get { return Obratia.Dib.Module.DebugProperties.Create( this ); } }
  /// <summary>
  /// A zero pointer gives null. Otherwise the returned string wrapper owns the native string.
  /// GetIdentifier and ToString follow the same pattern.
  /// </summary>
  public virtual CString GetName() {
    IntPtr cPtr = ModulePINVOKE.CDeviceStream_GetName(swigCPtr);
    CString ret = (cPtr == System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString GetIdentifier() {
    IntPtr cPtr = ModulePINVOKE.CDeviceStream_GetIdentifier(swigCPtr);
    CString ret = (cPtr == System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reports the native result as is, with no caching on the managed side.
  /// </summary>
  public virtual bool IsAvailable() {
    bool ret = ModulePINVOKE.CDeviceStream_IsAvailable(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// GetTimeScale and GetTime pass the native 64-bit values through unchanged; no unit conversion
  /// happens here.
  /// </summary>
  public virtual long GetTimeScale() {
    long ret = ModulePINVOKE.CDeviceStream_GetTimeScale(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual long GetTime() {
    long ret = ModulePINVOKE.CDeviceStream_GetTime(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call wraps a new owning object around whatever pointer native code returns, or gives null
  /// for zero. The same applies to GetAudioProperties.
  /// </summary>
  public virtual CVideoProperties GetVideoProperties() {
    IntPtr cPtr = ModulePINVOKE.CDeviceStream_GetVideoProperties(swigCPtr);
    CVideoProperties ret = (cPtr == System.IntPtr.Zero) ? null : new CVideoProperties(cPtr, true);
    CVideoProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CAudioProperties GetAudioProperties() {
    IntPtr cPtr = ModulePINVOKE.CDeviceStream_GetAudioProperties(swigCPtr);
    CAudioProperties ret = (cPtr == System.IntPtr.Zero) ? null : new CAudioProperties(cPtr, true);
    CAudioProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native outcome is returned as an owning Result rather than thrown. Only a pending native
  /// exception throws.
  /// </summary>
  public virtual Result Attach() {
    Result ret = new Result(ModulePINVOKE.CDeviceStream_Attach(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual so that CDeviceOutputStream can replace it with its own native stop.
  /// </summary>
  public virtual void Stop() {
    ModulePINVOKE.CDeviceStream_Stop(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void Detach() {
    ModulePINVOKE.CDeviceStream_Detach(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CDeviceStream_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CDeviceStream_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value comes from native code, so it reflects the wrapped native object rather than this
  /// managed instance.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CDeviceStream_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CDeviceStream_ToString(swigCPtr);
    CString ret = (cPtr == System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Upcast calls this on its source object before it creates another owning wrapper for the same
  /// native object.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CDeviceStream_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CDeviceStream_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CDeviceStream_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
