/*
 * Wraps a native data-reference object in a managed class, keeping its native pointer in a
 * HandleRef and forwarding every operation through ModulePINVOKE. A wrapper created with ownership
 * deletes the native object when it is disposed, either explicitly or from the finalizer, and then
 * zeroes its pointer so later disposal does nothing. Upcast calls Acquire on an existing object
 * and wraps its CObject interface pointer as a new owning CDataReference. Nearly every method
 * checks SWIGPendingException after the native call and rethrows any exception raised on the
 * native side.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace Obratia.Dib {

public class CDataReference : CPoolObject, CObject, IDisposable {
  /// <summary>
  /// Native pointer. HandleRef keeps this wrapper reachable for the length of each P/Invoke call,
  /// so the finalizer cannot delete the native object while a call is still using it.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// With cMemoryOwn true, Dispose deletes the native object. With false, the native object is only
  /// detached and some other holder must free it.
  /// </summary>
  public CDataReference(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Set to false just before the native delete, so a second pass through Dispose(bool) cannot
  /// delete the same object twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// A null wrapper yields a zero handle, so callers can pass null straight through to native
  /// functions.
  /// </summary>
  public static HandleRef getCPtr(CDataReference obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Passes false, but Dispose(bool) ignores that argument, so finalization does the same cleanup
  /// as an explicit Dispose.
  /// </summary>
  ~CDataReference() {
    Dispose(false);
  }

  public virtual void Dispose() {
    Dispose(true);
    // Once disposed explicitly, the finalizer would only find a zero handle, so it is suppressed.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking on the instance serializes concurrent Dispose calls, so the check-then-delete
    // sequence runs at most once.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CDataReference(swigCPtr);
        }
        // The pointer is zeroed even when this wrapper does not own it, so later calls pass a zero
        // handle instead of a stale address.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CPoolObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CDataReference_CPoolObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CDataReference_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Empty, so the reference passes through unchanged. The factory methods still call it after
  /// every construction.
  /// </summary>
  public static void AutoUpcast(ref CDataReference dibObject)
  {
  }

  /// <summary>
  /// Returns null for null input. Otherwise it calls Acquire first, so the native object has been
  /// acquired before a second, owning wrapper around it exists.
  /// </summary>
  public static CDataReference Upcast(CObject dibObject)
  {
    if (dibObject == null)
    {
      return null;
    }
    else
    {
      dibObject.Acquire();
      // The handle of the CObject interface view is used as this class's native pointer.
      CDataReference result = new CDataReference(dibObject.GetInterfaceCPtr().Handle, true);
      AutoUpcast(ref result);
      return result;
    }
  }
  /// <summary>
  /// Builds a new debug view each time it is read. Nothing is cached.
  /// </summary>
  public object DebugProperties {get {return Module.DebugProperties.Create(this);}}
  /// <summary>
  /// These three values are read from the native library when the class is initialized. They are
  /// plain ints, which is the type Lock's flags parameter takes.
  /// </summary>
  public static readonly int ReadOnly = ModulePINVOKE.CDataReference_ReadOnly_get();
  public static readonly int WriteOnly = ModulePINVOKE.CDataReference_WriteOnly_get();
  public static readonly int ReadWrite = ModulePINVOKE.CDataReference_ReadWrite_get();
  /// <summary>
  /// A zero native pointer gives null. AutoUpcast on null changes nothing, and the
  /// pending-exception check runs after the wrapper is already built.
  /// </summary>
  public static CDataReference New(uint type) {
    IntPtr cPtr = ModulePINVOKE.CDataReference_New(type);
    CDataReference ret = (cPtr == IntPtr.Zero) ? null : new CDataReference(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Lock(int flags) {
    // The returned Result owns its native status object.
    Result ret = new Result(ModulePINVOKE.CDataReference_Lock(swigCPtr, flags), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Unlock() {
    ModulePINVOKE.CDataReference_Unlock(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsLocked() {
    bool ret = ModulePINVOKE.CDataReference_IsLocked(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetLockFlags() {
    int ret = ModulePINVOKE.CDataReference_GetLockFlags(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetLength() {
    int ret = ModulePINVOKE.CDataReference_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result SetLength(int length) {
    Result ret = new Result(ModulePINVOKE.CDataReference_SetLength(swigCPtr, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hands back the raw native address without a pending-exception check. Managed code must read it
  /// with Marshal or similar.
  /// </summary>
  public virtual IntPtr GetData() {
    IntPtr ret = ModulePINVOKE.CDataReference_GetData(swigCPtr);
    return ret;
  }

  public virtual int GetEstimatedLength(CMediaProperties properties) {
    // A null properties argument reaches native code as a zero handle through getCPtr.
    int ret = ModulePINVOKE.CDataReference_GetEstimatedLength(swigCPtr, CMediaProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SWIGTYPE_p_CBinary__ByteOrder GetByteOrder() {
    SWIGTYPE_p_CBinary__ByteOrder ret = new SWIGTYPE_p_CBinary__ByteOrder(ModulePINVOKE.CDataReference_GetByteOrder(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetSize() {
    int ret = ModulePINVOKE.CDataReference_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    // Each Read and Write overload maps to its own native entry point (the __SWIG_0, _1 and _2
    // suffixes), chosen by argument type.
    Result ret = new Result(ModulePINVOKE.CDataReference_Read__SWIG_0(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CDataReference_Write__SWIG_0(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CDataReference_Read__SWIG_1(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CDataReference_Read__SWIG_2(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(out CByteArray buffer) {
    // Reserves an unmanaged slot for the native out-pointer. Eight bytes fit a pointer on both
    // 32-bit and 64-bit processes.
    IntPtr swig_out = Marshal.AllocHGlobal(8);
    HandleRef swigmarg0 = new HandleRef(swig_out, swig_out);
    // Zeroing the slot first means that if the native side never writes it, buffer comes back
    // null.
    Marshal.WriteIntPtr(swig_out, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CDataReference_Write__SWIG_1(swigCPtr, swigmarg0), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr swigTmpVar = Marshal.ReadIntPtr(swig_out);
      Marshal.FreeHGlobal(swig_out);
      if (swigTmpVar == IntPtr.Zero)
        buffer = null;
      else {
        // The returned buffer owns its native array and deletes it on disposal.
        buffer = new CByteArray(swigTmpVar, true);
        CByteArray.AutoUpcast(ref buffer);
      }
    }
  }

  public Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CDataReference_Write__SWIG_2(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CProperties GetDescriptiveRepresentation() {
    IntPtr cPtr = ModulePINVOKE.CDataReference_GetDescriptiveRepresentation(swigCPtr);
    CProperties ret = (cPtr == IntPtr.Zero) ? null : new CProperties(cPtr, true);
    CProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CDataReference_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CDataReference_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual instead of override, so it hides object.GetHashCode. Calls made through an
  /// object-typed reference get the default hash, not the native one.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CDataReference_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Also hides object.ToString, and returns a CString wrapper rather than a string. Returns null
  /// if the native call gives a zero pointer.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CDataReference_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards directly to the native object. Upcast depends on this call before it makes an owning
  /// wrapper.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CDataReference_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CDataReference_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native reference count as reported by the native side.
  /// </summary>
  public int GetReferences() {
    int ret = ModulePINVOKE.CDataReference_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
