/*
 * Wraps a native stream data reference that points at a byte range of a file, given as a
 * CFileStream, a 64-bit start position and a 32-bit length. Getters return the stream, its path
 * and a CProperties description, each as a new managed value. IsType is answered by native code
 * for this class. Dispose frees the native object only when owned, then hands over to
 * CStreamDataReference.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CFileDataReference : CStreamDataReference {
  private new HandleRef swigCPtr;

  public CFileDataReference(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CFileDataReference_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CFileDataReference obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CFileDataReference(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

public static void AutoUpcast(ref CFileDataReference dibObject)
  {
  }

  public static CFileDataReference Upcast(CObject dibObject)
  {
     if(dibObject == null) return null;
     dibObject.Acquire();
     CFileDataReference rc = new CFileDataReference(dibObject.GetInterfaceCPtr().Handle, true);
     AutoUpcast(ref rc);
     return rc;
  }

  public object DebugProperties 
  {
     get { return Module.DebugProperties.Create(this); }
  }

  /// <summary>
  /// Position is 64-bit, so offsets beyond the int range can be addressed, while the range length
  /// is a 32-bit int.
  /// </summary>
  public CFileDataReference(CFileStream stream, long position, int length) : this(ModulePINVOKE.new_CFileDataReference(CFileStream.getCPtr(stream), position, length), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CFileDataReference_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call returns a new owning wrapper for the stream, or null when native code gives no
  /// pointer; dispose it independently of this reference.
  /// </summary>
  public CFileStream GetFileStream() {
    IntPtr cPtr = ModulePINVOKE.CFileDataReference_GetFileStream(swigCPtr);
    CFileStream ret = (cPtr == IntPtr.Zero) ? null : new CFileStream(cPtr, true);
    CFileStream.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The path string is marshalled from native code again on every call.
  /// </summary>
  public string GetPath() {
    string ret = ModulePINVOKE.CFileDataReference_GetPath(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new owning CProperties wrapper, or null when native code gives no pointer.
  /// </summary>
  public CProperties GetDescriptiveRepresentation() {
    IntPtr cPtr = ModulePINVOKE.CFileDataReference_GetDescriptiveRepresentation(swigCPtr);
    CProperties ret = (cPtr == IntPtr.Zero) ? null : new CProperties(cPtr, true);
    CProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Type code for this class, read from native code once at class initialization.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CFileDataReference_Type_get();

}

}
