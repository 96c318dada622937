/*
 * Wraps a native picture parameter set and uses the same owning-pointer disposal and
 * pending-exception rethrow pattern as the other wrappers. Read fills the native set from a NAL
 * unit and Write emits one. Each takes as context either a decoder configuration or a sequence
 * parameter set. A few parsed fields are exposed as getters, and GetProperties copies the set into
 * a caller-supplied property collection. Upcast turns a generic CObject into this wrapper by
 * taking the object's interface pointer.
 */
namespace Obratia.Dib {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class CMpegAvcPictureParameterSet : CObject, IDisposable {
  /// <summary>
  /// Native pointer. Dispose sets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native set.
  /// </summary>
  protected bool swigCMemOwn;

  public CMpegAvcPictureParameterSet(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpegAvcPictureParameterSet obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CMpegAvcPictureParameterSet() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The owning flag is cleared before delete and the handle is zeroed after it, so repeated calls,
  /// or a later finalizer run, do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpegAvcPictureParameterSet(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CMpegAvcPictureParameterSet_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// The body is empty, so calls leave the reference unchanged.
  /// </summary>
  public static void AutoUpcast(ref CMpegAvcPictureParameterSet dibObject) {
  }

  /// <summary>
  /// Null maps to null. Otherwise the source is acquired, then a second owning wrapper is built
  /// over the same native object through its interface pointer, so two wrappers then refer to one
  /// object.
  /// </summary>
  public static CMpegAvcPictureParameterSet Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CMpegAvcPictureParameterSet ret = new CMpegAvcPictureParameterSet(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }
  /// <summary>
  /// A new debug view is built on every read and is not cached.
  /// </summary>
  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// format is passed to native code unchanged. A zero pointer back yields null instead of a
  /// wrapper.
  /// </summary>
  public static CMpegAvcPictureParameterSet Create(uint format) {
    IntPtr cPtr = ModulePINVOKE.CMpegAvcPictureParameterSet_Create(format);
    CMpegAvcPictureParameterSet ret = (cPtr == IntPtr.Zero) ? null : new CMpegAvcPictureParameterSet(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates an empty native set owned by this wrapper.
  /// </summary>
  public CMpegAvcPictureParameterSet() : this(ModulePINVOKE.new_CMpegAvcPictureParameterSet(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This getter and the ones below each make a single native call and return the field as native
  /// code reports it.
  /// </summary>
  public uint GetIdentifier() {
    uint ret = ModulePINVOKE.CMpegAvcPictureParameterSet_GetIdentifier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetSequenceParameterSetIdentifier() {
    uint ret = ModulePINVOKE.CMpegAvcPictureParameterSet_GetSequenceParameterSetIdentifier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetEntropyCodingModeFlag() {
    bool ret = ModulePINVOKE.CMpegAvcPictureParameterSet_GetEntropyCodingModeFlag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetPicInitQp() {
    int ret = ModulePINVOKE.CMpegAvcPictureParameterSet_GetPicInitQp(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetTransform8x8ModeFlag() {
    bool ret = ModulePINVOKE.CMpegAvcPictureParameterSet_GetTransform8x8ModeFlag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The Read overloads differ only in their context argument. A null context or NAL unit is
  /// forwarded as a zero pointer.
  /// </summary>
  public Result Read(CMpeg4AvcDecoderConfiguration config, CMpegAvcNalUnit nal_unit) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcPictureParameterSet_Read__SWIG_0(swigCPtr, CMpeg4AvcDecoderConfiguration.getCPtr(config), CMpegAvcNalUnit.getCPtr(nal_unit)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CMpegAvcSequenceParameterSet sps, CMpegAvcNalUnit nal_unit) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcPictureParameterSet_Read__SWIG_1(swigCPtr, CMpegAvcSequenceParameterSet.getCPtr(sps), CMpegAvcNalUnit.getCPtr(nal_unit)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Write mirrors Read, with the same two kinds of context.
  /// </summary>
  public Result Write(CMpeg4AvcDecoderConfiguration config, CMpegAvcNalUnit nal_unit) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcPictureParameterSet_Write__SWIG_0(swigCPtr, CMpeg4AvcDecoderConfiguration.getCPtr(config), CMpegAvcNalUnit.getCPtr(nal_unit)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(CMpegAvcSequenceParameterSet sps, CMpegAvcNalUnit nal_unit) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcPictureParameterSet_Write__SWIG_1(swigCPtr, CMpegAvcSequenceParameterSet.getCPtr(sps), CMpegAvcNalUnit.getCPtr(nal_unit)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The properties object is passed by handle, and its wrapper remains the caller's.
  /// </summary>
  public Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcPictureParameterSet_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpegAvcPictureParameterSet_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpegAvcPictureParameterSet_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides object.GetHashCode instead of overriding it. ToString below likewise hides
  /// object.ToString.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpegAvcPictureParameterSet_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpegAvcPictureParameterSet_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences leave swigCMemOwn and the handle unchanged.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpegAvcPictureParameterSet_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpegAvcPictureParameterSet_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpegAvcPictureParameterSet_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
