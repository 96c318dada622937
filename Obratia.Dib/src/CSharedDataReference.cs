/*
 * Exposes a native shared data reference, a kind of CLockedDataReference built from an existing
 * CDataReference. Apart from the wrapper plumbing, the class adds only that constructor. Dispose
 * deletes the derived pointer when owned and then chains to the base.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public

class CSharedDataReference : CLockedDataReference {
  /// <summary>
  /// Derived-class pointer; the base keeps the converted pointer to the same object.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  public CSharedDataReference(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSharedDataReference_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static global::System.Runtime.InteropServices.HandleRef getCPtr(CSharedDataReference obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The inherited ownership flag is cleared and the handle zeroed before base.Dispose, so the
  /// delete happens at most once.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSharedDataReference(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CSharedDataReference dibObject)
  {
  }

  /// <summary>
  /// Null gives null; the acquired reference is released when the new owning wrapper is disposed,
  /// and the native type must already match.
  /// </summary>
  public static CSharedDataReference Upcast(CObject dibObject)
  {
    if (dibObject == null)
        return null;

    dibObject.Acquire();
    CSharedDataReference derivedObject = new CSharedDataReference(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref derivedObject);

    return derivedObject;
  }
  
  public object DebugProperties
  {
    get { return Module.DebugProperties.Create(this); }
  }

  /// <summary>
  /// The given reference is passed as a pointer, so null arrives as zero; a pending native
  /// exception is thrown after the wrapper exists.
  /// </summary>
  public CSharedDataReference(CDataReference reference) : this(ModulePINVOKE.new_CSharedDataReference(CDataReference.getCPtr(reference)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
