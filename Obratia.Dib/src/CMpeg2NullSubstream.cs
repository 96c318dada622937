/*
 * Wraps a native null substream so managed code can query and serialize it. Each public member
 * passes the stored handle to a ModulePINVOKE function, then rethrows any exception the native
 * side left pending before returning. A wrapper either creates its own native object or adopts an
 * existing pointer, and the ownership flag decides whether disposal deletes it. Upcast builds this
 * wrapper over the pointer that any CObject exposes.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CMpeg2NullSubstream : CMpeg2Substream {
  /// <summary>
  /// Holds the pointer as this class sees it, apart from the converted pointer the base class
  /// keeps; new hides the base field of the same name.
  /// </summary>
  private new HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted to its own type while this class keeps the original,
  /// so each level calls native code with the pointer it expects.
  /// </summary>
  public CMpeg2NullSubstream(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2NullSubstream_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2NullSubstream obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // swigCMemOwn belongs to the base and is cleared before the delete, so the later
        // base.Dispose call and any repeated Dispose skip deleting the same object again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2NullSubstream(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2NullSubstream dibObject) {
  }

  public static new CMpeg2NullSubstream Upcast(CObject dibObject) {
    if (dibObject == null) return null;

    // Acquire runs before wrapping because the new wrapper is created with ownership set to true
    // over a native object the caller still holds.
    dibObject.Acquire();
    CMpeg2NullSubstream dibDerefObject = new CMpeg2NullSubstream(dibObject.GetInterfaceCPtr().Handle, true);
    // The body of AutoUpcast is empty, so the reference comes back unchanged.
    AutoUpcast(ref dibDerefObject);
    return dibDerefObject;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  public CMpeg2NullSubstream() : this(ModulePINVOKE.new_CMpeg2NullSubstream(), true) {
    // This check runs only after the wrapper already exists and owns the new native object.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override byte GetSubstreamIdentifier() {
    byte vRet = ModulePINVOKE.CMpeg2NullSubstream_GetSubstreamIdentifier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return vRet;
  }

  public override int GetLength() {
    int vRet = ModulePINVOKE.CMpeg2NullSubstream_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return vRet;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result vRet = new Result(ModulePINVOKE.CMpeg2NullSubstream_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return vRet;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result vRet = new Result(ModulePINVOKE.CMpeg2NullSubstream_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return vRet;
  }

  /// <summary>
  /// Read from native code once, when the class is first initialized.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CMpeg2NullSubstream_Type_get();
}

}
