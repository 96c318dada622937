/*
 * Root wrapper for native MPEG-2 coding units. It owns the native pointer directly, implements
 * CObject and IDisposable, and exposes reference counting (Acquire, Release, GetReferences) that
 * Upcast relies on. The static Read creates a new unit from a stream through an unmanaged
 * out-pointer slot. Instance Read and Write fill or serialize an existing unit. Virtual members
 * let derived wrappers route the calls to their own native functions. Disposal, whether explicit
 * or from the finalizer, deletes the native object once, and only when this wrapper owns it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2CodingUnit : CObject, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so derived wrappers share one ownership flag; whichever Dispose clears it first is
  /// the only one that deletes.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether disposal deletes the native object; pass false for pointers owned
  /// elsewhere.
  /// </summary>
  public CMpeg2CodingUnit(IntPtr cPtr, bool cMemoryOwn) : base() {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2CodingUnit obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer frees an owned native object that was never disposed explicitly.
  /// </summary>
  ~CMpeg2CodingUnit() {
    Dispose(false);
  }

  /// <summary>
  /// After an explicit dispose the finalizer is suppressed; it would find a zero handle anyway.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock serializes Dispose and the finalizer on one instance. Zeroing the handle makes every
  /// later call pass a null pointer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2CodingUnit(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Hidden from editor completion and reachable only through the CObject interface; Upcast uses it
  /// to get the pointer of any CObject.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CMpeg2CodingUnit_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CMpeg2CodingUnit dibObject) {
  }

  public static CMpeg2CodingUnit Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;

		// The returned wrapper owns its pointer and deletes it when disposed, so a reference is
		// added first to pair with that delete.
		dibObject.Acquire();
    CMpeg2CodingUnit tmp = new CMpeg2CodingUnit(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref tmp);
    return tmp;
  }

  public new object DebugProperties {
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Always produces a base CMpeg2CodingUnit wrapper; AutoUpcast leaves it as that type, and
  /// callers use a derived Upcast for a subtype.
  /// </summary>
  public static Result Read(CStream stream, uint type, out CMpeg2CodingUnit unit) {
    // Unmanaged slot holding one pointer, which native code fills with the unit it creates; 8
    // bytes fits a pointer on 32- and 64-bit processes.
    IntPtr cPtrHelper = Marshal.AllocHGlobal(8);
    HandleRef swigCPtrHelper = new HandleRef(cPtrHelper, cPtrHelper);
    // Zeroed first so that if native code stores nothing, the slot reads as null and unit becomes
    // null.
    Marshal.WriteIntPtr(cPtrHelper, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg2CodingUnit_Read__SWIG_0(CStream.getCPtr(stream), type, swigCPtrHelper), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(cPtrHelper);
      Marshal.FreeHGlobal(cPtrHelper);
      if (cPtr == IntPtr.Zero)
        unit = null;
      else {
        // The unit native code created is owned by the new wrapper and deleted when it is
        // disposed.
        unit = new CMpeg2CodingUnit(cPtr, true);
        AutoUpcast(ref unit);
      }
    }
  }

  public long GetPosition() {
    long ret = ModulePINVOKE.CMpeg2CodingUnit_GetPosition(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetPosition(long position) {
    Result ret = new Result(ModulePINVOKE.CMpeg2CodingUnit_SetPosition(swigCPtr, position), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual byte GetUnitType() {
    byte ret = ModulePINVOKE.CMpeg2CodingUnit_GetUnitType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetLength() {
    int ret = ModulePINVOKE.CMpeg2CodingUnit_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual so a derived wrapper's override reaches its own native Read; type is passed through
  /// unchanged.
  /// </summary>
  public virtual Result Read(CStream stream, uint type) {
    Result ret = new Result(ModulePINVOKE.CMpeg2CodingUnit_Read__SWIG_1(swigCPtr, CStream.getCPtr(stream), type), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the stream overload, but reads from the opaque native binary reader.
  /// </summary>
  public virtual Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, uint type) {
    Result ret = new Result(ModulePINVOKE.CMpeg2CodingUnit_Read__SWIG_2(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), type), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2CodingUnit_Write__SWIG_0(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2CodingUnit_Write__SWIG_1(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2CodingUnit_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Answers by asking native code, so the result reflects the native object's type rather than the
  /// managed wrapper's.
  /// </summary>
  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2CodingUnit_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual without override, so it hides object.GetHashCode; only calls made through
  /// this type get the native hash.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg2CodingUnit_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null when native code gives a null pointer; otherwise an owned CString wrapper.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2CodingUnit_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each Acquire should be matched by a Release or by disposal of an owning wrapper; GetReferences
  /// reports the native count.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpeg2CodingUnit_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg2CodingUnit_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2CodingUnit_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
