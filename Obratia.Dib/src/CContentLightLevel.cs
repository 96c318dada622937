/*
 * Wraps a native object holding two 16-bit light-level values, the maximum content level and the
 * maximum frame-average level. It offers getters and setters for both and moves them to and from a
 * byte array, a CStream, or a binary reader or writer. The wrapper frees its native object once if
 * it was built with cMemoryOwn true, through Dispose or, failing that, through the finalizer. It
 * also implements CObject, so it can be reference-counted with Acquire and Release, checked by
 * type code and converted to a CString. Each call rethrows any exception that native code left
 * pending.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CContentLightLevel : CObject, global::System.IDisposable {
  /// <summary>
  /// Native pointer for this object. Dispose sets it to zero, after which calls reach native code
  /// with null.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper is responsible for deleting the native object. It is protected so a
  /// derived Dispose can clear it before the native delete runs.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Stores the pointer as given, without validating it. A zero pointer produces a wrapper whose
  /// calls pass null to native code.
  /// </summary>
  public CContentLightLevel(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CContentLightLevel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, and frees an owned native object on the finalizer
  /// thread.
  /// </summary>
  ~CContentLightLevel() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // The native object is already freed at this point, so the finalizer would only find a zero
    // handle.
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Clearing swigCMemOwn before the delete and zeroing the handle make repeat calls do nothing.
  /// The lock keeps Dispose and the finalizer, or two threads, from deleting the same pointer
  /// twice.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CContentLightLevel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// This is an explicit CObject implementation hidden from editors. It asks native code for the
  /// pointer to the CObject part of this object, which Upcast methods use as the handle for their
  /// new wrapper.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef global::Obratia.Dib.CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CContentLightLevel_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CContentLightLevel dibObject)
  {
  }

  /// <summary>
  /// A null input gives null. Acquire adds a reference first because the new wrapper takes
  /// ownership of the same native object that dibObject points to.
  /// </summary>
  public static CContentLightLevel Upcast(CObject dibObject)
  {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CContentLightLevel derived = new CContentLightLevel(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref derived);
    return derived;
  }

  public object DebugProperties { get { return Obratia.Dib.Module.DebugProperties.Create(this); } }
  /// <summary>
  /// Creates a fresh native object. Errors raised during construction are thrown only after the
  /// fields are set.
  /// </summary>
  public CContentLightLevel() : this(ModulePINVOKE.new_CContentLightLevel(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ushort GetMaxContentLightLevel() {
    ushort ret = ModulePINVOKE.CContentLightLevel_GetMaxContentLightLevel(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value is 16-bit unsigned, so callers must narrow any wider value themselves before
  /// calling.
  /// </summary>
  public void SetMaxContentLightLevel(ushort value) {
    ModulePINVOKE.CContentLightLevel_SetMaxContentLightLevel(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ushort GetMaxFrameAverageLightLevel() {
    ushort ret = ModulePINVOKE.CContentLightLevel_GetMaxFrameAverageLightLevel(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMaxFrameAverageLightLevel(ushort value) {
    ModulePINVOKE.CContentLightLevel_SetMaxFrameAverageLightLevel(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The length is reported by native code, not computed here.
  /// </summary>
  public int GetLength() {
    int ret = ModulePINVOKE.CContentLightLevel_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The three Read overloads differ only in their source. A null argument is sent as a zero
  /// pointer, and native code decides whether to reject it.
  /// </summary>
  public void Read(CByteArray buffer) {
    ModulePINVOKE.CContentLightLevel_Read__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Read(CStream stream) {
    ModulePINVOKE.CContentLightLevel_Read__SWIG_1(swigCPtr, CStream.getCPtr(stream));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    ModulePINVOKE.CContentLightLevel_Read__SWIG_2(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The Write overloads mirror Read, with the same null-to-zero-pointer handling.
  /// </summary>
  public void Write(CByteArray buffer) {
    ModulePINVOKE.CContentLightLevel_Write__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Write(CStream stream) {
    ModulePINVOKE.CContentLightLevel_Write__SWIG_1(swigCPtr, CStream.getCPtr(stream));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    ModulePINVOKE.CContentLightLevel_Write__SWIG_2(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Result GetProperties(CProperties properties) {
    // The Result always owns its native value, whether or not native code filled properties.
    Result ret = new Result(ModulePINVOKE.CContentLightLevel_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CContentLightLevel_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CContentLightLevel_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CContentLightLevel_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new owning CString, or null when native code returns zero, so the caller should
  /// dispose the result.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CContentLightLevel_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire and Release change the native reference count independently of Dispose. GetReferences
  /// reports the current count.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CContentLightLevel_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CContentLightLevel_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CContentLightLevel_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
