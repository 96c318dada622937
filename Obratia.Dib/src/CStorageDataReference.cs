/*
 * Wraps a native data reference built from a position and a length, as a subclass of
 * CDataReference. The constructor hands the base class a pointer converted to the base view and
 * keeps the original pointer for its own native calls. Both handles are dealt with in Dispose. The
 * overrides forward the type test, length, size, data access and binary Read and Write to native
 * code.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CStorageDataReference : CDataReference {
  /// <summary>
  /// Pointer to the derived type; the base class keeps its own converted pointer to the same
  /// object.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer returned by CStorageDataReference_SWIGUpcast, while this class
  /// stores the original for its own calls. Both wrappers share the same cMemoryOwn value.
  /// </summary>
  public CStorageDataReference(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CStorageDataReference_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CStorageDataReference obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // swigCMemOwn is the inherited flag. Clearing it before the derived delete means
        // base.Dispose later runs with it already false.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CStorageDataReference(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called inside the lock even when this handle was already zero, so the base class always
      // gets its own disposal pass.
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CStorageDataReference dibObject) {}

  public static CStorageDataReference Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    // As in the other wrappers, Acquire runs before a new owning wrapper is built around the
    // object that dibObject still refers to.
    CStorageDataReference temp = new CStorageDataReference(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref temp);
    return temp;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  public CStorageDataReference() : this(ModulePINVOKE.new_CStorageDataReference__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates and owns a native reference for the given position and length.
  /// </summary>
  public CStorageDataReference(long position, int length) : this(ModulePINVOKE.new_CStorageDataReference__SWIG_1(position, length), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CStorageDataReference_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual long GetPosition() {
    long ret = ModulePINVOKE.CStorageDataReference_GetPosition(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CStorageDataReference_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override IntPtr GetData() {
    // Returns the raw native pointer; nothing in this class wraps or frees it.
    IntPtr ret = ModulePINVOKE.CStorageDataReference_GetData(swigCPtr);
    return ret;
  }

  public override int GetSize() {
    int ret = ModulePINVOKE.CStorageDataReference_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    // The reader and writer are opaque pointer wrappers whose native pointers are passed straight
    // to the native call.
    Result ret = new Result(ModulePINVOKE.CStorageDataReference_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CStorageDataReference_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CProperties GetDescriptiveRepresentation() {
    IntPtr cPtr = ModulePINVOKE.CStorageDataReference_GetDescriptiveRepresentation(swigCPtr);
    // Returns a new owning CProperties wrapper, or null when the native side returns a zero
    // pointer.
    CProperties ret = (cPtr == IntPtr.Zero) ? null : new CProperties(cPtr, true);
    CProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code during type initialization, like the Type field of the other
  /// wrappers.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CStorageDataReference_Type_get();
}

}
