/*
 * Wraps two native MPEG-2 objects for managed callers. The first is a supplementary packet, a
 * coding unit that reads, writes and measures itself through ModulePINVOKE. The second is a system
 * object that exposes the CObject members. Each wrapper holds a HandleRef to its native pointer
 * plus an ownership flag, and only an owning wrapper calls the native delete when disposed. After
 * each native call the code checks SWIGPendingException and rethrows any exception the native side
 * recorded, so failures reach callers as managed exceptions. Upcast turns a CObject into one of
 * these wrappers by acquiring it and wrapping its interface pointer as an owner.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2SupplementaryPacket : CMpeg2CodingUnit {
  /// <summary>
  /// Pointer typed as this class's native type, kept apart from the converted copy held by the base
  /// class; it is zeroed on dispose so later disposal skips the native delete.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer after ModulePINVOKE's upcast conversion, while this class keeps
  /// the unconverted cPtr for the calls below; cMemoryOwn goes to the base, which holds the
  /// inherited ownership flag checked in Dispose.
  /// </summary>
  public CMpeg2SupplementaryPacket(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2SupplementaryPacket_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so a null wrapper reaches native code as a null pointer instead of
  /// throwing here.
  /// </summary>
  public static HandleRef getCPtr(CMpeg2SupplementaryPacket obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The ownership flag is cleared before the native delete, so a second Dispose cannot delete the
  /// same object again; base.Dispose then runs inside the same lock and sees that inherited flag
  /// already false.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2SupplementaryPacket(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2SupplementaryPacket dibObject) {
  }

  /// <summary>
  /// Returns null for null input. Acquire runs on the source first because the new wrapper is built
  /// as owner, and its Dispose will call the native delete on that pointer.
  /// </summary>
  public static CMpeg2SupplementaryPacket Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CMpeg2SupplementaryPacket upcastObject = new CMpeg2SupplementaryPacket(dibObject.GetInterfaceCPtr().Handle, true) ;
    AutoUpcast(ref upcastObject);
    return upcastObject;
  }

public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Creates a new native packet of the given type byte, such as one of the static byte fields
  /// below, and owns it.
  /// </summary>
  public CMpeg2SupplementaryPacket(byte type) : this(ModulePINVOKE.new_CMpeg2SupplementaryPacket(type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override byte GetUnitType() {
    byte ret = ModulePINVOKE.CMpeg2SupplementaryPacket_GetUnitType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CMpeg2SupplementaryPacket_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native result pointer is wrapped in a Result that owns it; if the native side recorded an
  /// exception, that is thrown instead of returning the Result.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, uint type) {
    Result ret = new Result(ModulePINVOKE.CMpeg2SupplementaryPacket_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), type), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2SupplementaryPacket_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Values are fetched from native code once, when the class is first initialized.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CMpeg2SupplementaryPacket_Type_get();
  public static readonly byte PrivateStream2 = ModulePINVOKE.CMpeg2SupplementaryPacket_PrivateStream2_get();
  public static readonly byte ECM = ModulePINVOKE.CMpeg2SupplementaryPacket_ECM_get();
  public static readonly byte EMM = ModulePINVOKE.CMpeg2SupplementaryPacket_EMM_get();
  public static readonly byte DSMCC = ModulePINVOKE.CMpeg2SupplementaryPacket_DSMCC_get();
  public static readonly byte ITUE = ModulePINVOKE.CMpeg2SupplementaryPacket_ITUE_get();
  public static readonly byte ProgramStreamDirectory = ModulePINVOKE.CMpeg2SupplementaryPacket_ProgramStreamDirectory_get();
}

public class CMpeg2System : CObject, System.IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set from the constructor argument and cleared on the first owning Dispose; protected so
  /// derived wrappers can clear it before calling this class's Dispose.
  /// </summary>
  protected bool swigCMemOwn;

  public CMpeg2System(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2System obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose() was never called, since Dispose() suppresses finalization.
  /// </summary>
  ~CMpeg2System() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2System(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Explicit CObject member, hidden from editor listings; each call asks native code to convert
  /// this object's pointer to its CObject interface pointer, and the HandleRef ties that pointer to
  /// this wrapper.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CMpeg2System_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CMpeg2System dibObject) {
  }

  public static CMpeg2System Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CMpeg2System upcastObject = new CMpeg2System(dibObject.GetInterfaceCPtr().Handle, true) ;
    AutoUpcast(ref upcastObject);
    return upcastObject;
  }

public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2System_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2System_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg2System_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer from native code yields null; otherwise the returned CString is created as
  /// owner of the native string.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2System_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences act on the native object only and leave the handle and
  /// ownership flag unchanged; Upcast calls Acquire on its source before building an owning
  /// wrapper.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpeg2System_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg2System_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2System_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native system object and owns it.
  /// </summary>
  public CMpeg2System() : this(ModulePINVOKE.new_CMpeg2System(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Type codes read once from native code at class initialization.
  /// </summary>
  public static readonly uint TransportStream = ModulePINVOKE.CMpeg2System_TransportStream_get();
  public static readonly uint ProgramStream = ModulePINVOKE.CMpeg2System_ProgramStream_get();
}

}
