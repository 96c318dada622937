/*
 * Wraps a native MPEG-2 AVC video descriptor object so managed code can create, inspect, edit,
 * read and write it. Each instance holds a HandleRef to the native object, while the base class
 * receives the pointer converted by the native upcast function. Every accessor forwards to a
 * ModulePINVOKE entry point and then checks SWIGPendingException, rethrowing any exception the
 * native call left pending. Dispose deletes the native object only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CMpeg2AvcVideoDescriptor : CMpeg2ProgramDescriptor {
  /// <summary>
  /// Pointer to the native descriptor as this type sees it; the HandleRef keeps this wrapper
  /// reachable while native calls use the pointer.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the pointer after native upcasting, which may differ from cPtr, while this
  /// class keeps cPtr itself; cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  public CMpeg2AvcVideoDescriptor(IntPtr  cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2AvcVideoDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2AvcVideoDescriptor obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of the
    // dereference throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock serialises concurrent Dispose calls on one wrapper. Ownership is cleared before the
    // native delete and the handle is zeroed afterwards, so a second call skips the delete;
    // base.Dispose still runs each time so the base class can do its own cleanup.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2AvcVideoDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast ( ref CMpeg2AvcVideoDescriptor dibObject ) {
     
  }

  public static new   CMpeg2AvcVideoDescriptor Upcast ( CObject dibObject ) {
    if (dibObject == null) {
      return null;
    }
    // Acquire runs on the source object before a new owning wrapper is built over its interface
    // handle.
    dibObject.Acquire();
    CMpeg2AvcVideoDescriptor result = new CMpeg2AvcVideoDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  public object DebugProperties {
     get {
      return  Module.DebugProperties.Create (this);
    }
  }

  /// <summary>
  /// Read once from native code when the type initialises; new hides the base class Tag so this
  /// descriptor type exposes its own value.
  /// </summary>
  public static new readonly byte Tag = ModulePINVOKE.CMpeg2AvcVideoDescriptor_Tag_get();

  public static   CMpeg2AvcVideoDescriptor Create ( CMpeg4AvcDecoderConfiguration config ) {
    IntPtr tmp_ptr = ModulePINVOKE.CMpeg2AvcVideoDescriptor_Create(CMpeg4AvcDecoderConfiguration.getCPtr(config));
    // A zero pointer from the native factory yields null instead of a wrapper; a non-null result
    // owns its native object.
    CMpeg2AvcVideoDescriptor result = (tmp_ptr == IntPtr.Zero) ? null : new CMpeg2AvcVideoDescriptor(tmp_ptr, true);
    AutoUpcast(ref result);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Creates a fresh native descriptor and takes ownership of it.
  /// </summary>
  public CMpeg2AvcVideoDescriptor() : this(ModulePINVOKE.new_CMpeg2AvcVideoDescriptor(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override byte GetDescriptorTag() {
    byte result = ModulePINVOKE.CMpeg2AvcVideoDescriptor_GetDescriptorTag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Returned by the native object rather than computed here.
  /// </summary>
  public override byte GetDescriptorLength() {
    byte result = ModulePINVOKE.CMpeg2AvcVideoDescriptor_GetDescriptorLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  public byte GetProfile() {
    byte result = ModulePINVOKE.CMpeg2AvcVideoDescriptor_GetProfile(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  public void SetProfile(byte value) {
    ModulePINVOKE.CMpeg2AvcVideoDescriptor_SetProfile(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetCompatibility() {
    byte result = ModulePINVOKE.CMpeg2AvcVideoDescriptor_GetCompatibility(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  public void SetCompatibility(byte value) {
    ModulePINVOKE.CMpeg2AvcVideoDescriptor_SetCompatibility(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetLevel() {
    byte result = ModulePINVOKE.CMpeg2AvcVideoDescriptor_GetLevel(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  public void SetLevel(byte value) {
    ModulePINVOKE.CMpeg2AvcVideoDescriptor_SetLevel(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetStillPresent() {
    bool result = ModulePINVOKE.CMpeg2AvcVideoDescriptor_GetStillPresent(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  public void SetStillPresent(bool value) {
    ModulePINVOKE.CMpeg2AvcVideoDescriptor_SetStillPresent(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Get24HourPicture() {
    bool result = ModulePINVOKE.CMpeg2AvcVideoDescriptor_Get24HourPicture(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  public void Set24HourPicture(bool value) {
    ModulePINVOKE.CMpeg2AvcVideoDescriptor_Set24HourPicture(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetFramePackingSeiNotPresent() {
    bool result = ModulePINVOKE.CMpeg2AvcVideoDescriptor_GetFramePackingSeiNotPresent__SWIG_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  public void GetFramePackingSeiNotPresent(bool value) {
    ModulePINVOKE.CMpeg2AvcVideoDescriptor_GetFramePackingSeiNotPresent__SWIG_1(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    // The native call returns a pointer to a result object, which is wrapped with ownership set;
    // the reader is passed as its raw native pointer.
    Result result = new Result(ModulePINVOKE.CMpeg2AvcVideoDescriptor_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    // Works like Read, passing the writer's native pointer and wrapping the returned status the
    // same way.
    Result result = new Result(ModulePINVOKE.CMpeg2AvcVideoDescriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

}

}
