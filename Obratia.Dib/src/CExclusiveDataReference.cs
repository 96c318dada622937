/*
 * Wraps a native exclusive data reference, a kind of locked data reference built from an existing
 * CDataReference. Apart from creation it adds no operations and inherits the rest from
 * CLockedDataReference. Dispose frees the native object only when this wrapper owns it, then hands
 * over to the base.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CExclusiveDataReference : CLockedDataReference {
  private new HandleRef swigCPtr;

  public CExclusiveDataReference(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CExclusiveDataReference_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CExclusiveDataReference obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CExclusiveDataReference(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

public static void AutoUpcast(ref CExclusiveDataReference dibObject)
  {
  }

  public static CExclusiveDataReference Upcast(CObject dibObject)
  {
     if(dibObject == null) return null;
     dibObject.Acquire();
     CExclusiveDataReference rc = new CExclusiveDataReference(dibObject.GetInterfaceCPtr().Handle, true);
     AutoUpcast(ref rc);
     return rc;
  }

  public object DebugProperties 
  {
     get { return Module.DebugProperties.Create(this); }
  }

  /// <summary>
  /// Passes the source reference by its native pointer and takes ownership of the newly created
  /// native object.
  /// </summary>
  public CExclusiveDataReference(CDataReference reference) : this(ModulePINVOKE.new_CExclusiveDataReference(CDataReference.getCPtr(reference)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
