/*
 * Wraps one native descriptor object so managed code can create it, read its fields, serialize it
 * through native reader and writer handles, and control its lifetime. Each call passes swigCPtr to
 * a ModulePINVOKE function. Most calls then check SWIGPendingException, so an error raised in
 * native code is thrown here as a managed exception. swigCMemOwn decides whether disposal deletes
 * the native object, and Upcast builds another owning wrapper on the same native object. Dispose
 * or the finalizer should come last, because every other member passes the pointer that disposal
 * resets to zero.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public
class CMpeg2DvbVbiDataServiceDescriptor : CObject, IDisposable {
  /// <summary>
  /// Native pointer for this wrapper. HandleRef keeps the wrapper reachable while a native call
  /// that receives it is running, and the pointer becomes zero after disposal.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when disposal must delete the native object. Dispose sets it to false before deleting, so
  /// a repeated call cannot delete twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer. Pass true for cMemoryOwn only when disposing this wrapper
  /// should delete the object, as the parameterless constructor and Upcast do.
  /// </summary>
  public CMpeg2DvbVbiDataServiceDescriptor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so callers can hand a missing object to native code without
  /// their own null check.
  /// </summary>
  public static HandleRef getCPtr(CMpeg2DvbVbiDataServiceDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer passes false, but the native delete still runs if the wrapper owns the pointer,
  /// because Dispose(bool) never branches on disposing.
  /// </summary>
  ~CMpeg2DvbVbiDataServiceDescriptor() {
    Dispose(false);
  }

  /// <summary>
  /// Frees the native object now and stops the finalizer, which would otherwise call Dispose(false)
  /// later and find only a zero handle.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock keeps two concurrent calls from both deleting. The first caller clears ownership and
  /// zeroes the handle, and any later call finds a zero handle and does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2DvbVbiDataServiceDescriptor(swigCPtr);
        }
        // The handle is zeroed even when the wrapper does not own it, so no later call through
        // this wrapper reaches the native object.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Explicit CObject member, hidden from editors. It asks native code for this object's CObject
  /// interface pointer and wraps it with this wrapper as the keep-alive target; Upcast uses it to
  /// rewrap an object as this type.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CMpeg2DvbVbiDataServiceDescriptor_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Does nothing for this type, so the reference is left exactly as passed.
  /// </summary>
  public static void AutoUpcast( ref CMpeg2DvbVbiDataServiceDescriptor dibObject ) {
  }

  /// <summary>
  /// Returns null for null. Otherwise it acquires the source first, because the new wrapper is
  /// created as owner and will call the native delete on its own disposal, separately from the
  /// source wrapper.
  /// </summary>
  public static CMpeg2DvbVbiDataServiceDescriptor Upcast( CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CMpeg2DvbVbiDataServiceDescriptor upcastObject = new CMpeg2DvbVbiDataServiceDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref upcastObject);
    return upcastObject;
  }

  /// <summary>
  /// Builds a new debug view on every read.
  /// </summary>
  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Creates and owns a new native descriptor. If native code left an exception pending, it is
  /// thrown from the constructor.
  /// </summary>
  public CMpeg2DvbVbiDataServiceDescriptor() : this(ModulePINVOKE.new_CMpeg2DvbVbiDataServiceDescriptor(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetDescriptorLength() {
    byte ret = ModulePINVOKE.CMpeg2DvbVbiDataServiceDescriptor_GetDescriptorLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetDataServiceId() {
    byte ret = ModulePINVOKE.CMpeg2DvbVbiDataServiceDescriptor_GetDataServiceId(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetDataServiceDescriptorLength() {
    byte ret = ModulePINVOKE.CMpeg2DvbVbiDataServiceDescriptor_GetDataServiceDescriptorLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the raw native pointer unwrapped; the wrapper tracks no ownership or length for it.
  /// </summary>
  public IntPtr GetDataServiceDescriptor() {
    IntPtr ret = ModulePINVOKE.CMpeg2DvbVbiDataServiceDescriptor_GetDataServiceDescriptor(swigCPtr);
    return ret;
  }

  public byte GetFieldParity() {
    byte ret = ModulePINVOKE.CMpeg2DvbVbiDataServiceDescriptor_GetFieldParity(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetLineOffset() {
    byte ret = ModulePINVOKE.CMpeg2DvbVbiDataServiceDescriptor_GetLineOffset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the native reader handle to native code. The status comes back as an owning Result,
  /// while a pending native exception is thrown instead of returned.
  /// </summary>
  public Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbVbiDataServiceDescriptor_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as Read, with the native writer handle.
  /// </summary>
  public Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbVbiDataServiceDescriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbVbiDataServiceDescriptor_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2DvbVbiDataServiceDescriptor_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2DvbVbiDataServiceDescriptor_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg2DvbVbiDataServiceDescriptor_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null when native code returns a zero pointer, otherwise an owning CString wrapper
  /// passed through CString.AutoUpcast before the pending-exception check.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2DvbVbiDataServiceDescriptor_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences act on the native object directly; Upcast calls Acquire on
  /// its source before creating a second owning wrapper.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpeg2DvbVbiDataServiceDescriptor_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg2DvbVbiDataServiceDescriptor_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2DvbVbiDataServiceDescriptor_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These codes are read once from native getters when the class is first initialized, so they
  /// always carry the native library's values.
  /// </summary>
  public static readonly byte EBU_Teletext = ModulePINVOKE.CMpeg2DvbVbiDataServiceDescriptor_EBU_Teletext_get();
  public static readonly byte InvertedTeletext = ModulePINVOKE.CMpeg2DvbVbiDataServiceDescriptor_InvertedTeletext_get();
  public static readonly byte VPS = ModulePINVOKE.CMpeg2DvbVbiDataServiceDescriptor_VPS_get();
  public static readonly byte WSS = ModulePINVOKE.CMpeg2DvbVbiDataServiceDescriptor_WSS_get();
  public static readonly byte CEA608 = ModulePINVOKE.CMpeg2DvbVbiDataServiceDescriptor_CEA608_get();
  public static readonly byte Mono = ModulePINVOKE.CMpeg2DvbVbiDataServiceDescriptor_Mono_get();
}

}
