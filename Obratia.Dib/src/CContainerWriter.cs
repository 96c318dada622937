/*
 * Wraps a native container writer. A writer is created either from a file path or from a container
 * context, each with a numeric format. Media tracks are then declared by properties, and video,
 * audio or subtitle samples are written by index. Each method forwards this object's native handle
 * to a matching native entry point. Native Result values are wrapped with ownership, and pending
 * native errors are rethrown as managed exceptions. As in the other wrappers, the native writer is
 * deleted on Dispose only when this object owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CContainerWriter : CContainer {
  /// <summary>
  /// Pointer at the writer's own class level, separate from the upcast pointer held by the
  /// CContainer base.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Ownership passed here decides whether Dispose deletes the native writer.
  /// </summary>
  public CContainerWriter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CContainerWriter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CContainerWriter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Lock and flag ordering make a repeated or concurrent Dispose delete the native writer at most
  /// once, before the base class releases its handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CContainerWriter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  static public void AutoUpcast(ref CContainerWriter dibObject) {
  }

  /// <summary>
  /// Calls Acquire on the source, then builds an owning writer wrapper on its interface pointer;
  /// null in gives null out.
  /// </summary>
  static public CContainerWriter Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CContainerWriter ret = new CContainerWriter(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public new object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// The file path and format are passed straight to native code. A zero pointer from creation
  /// returns null, but a pending native error is thrown after wrapping.
  /// </summary>
  static public CContainerWriter Create(CString file, uint format) {
    IntPtr cPtr = ModulePINVOKE.CContainerWriter_Create__SWIG_0(CString.getCPtr(file), format);
    CContainerWriter ret = (cPtr == IntPtr.Zero) ? null : new CContainerWriter(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds the writer on an existing context instead of a file path; a null context is passed as a
  /// null pointer by getCPtr.
  /// </summary>
  static public CContainerWriter Create(CContainerContext context, uint format) {
    IntPtr cPtr = ModulePINVOKE.CContainerWriter_Create__SWIG_1(CContainerContext.getCPtr(context), format);
    CContainerWriter ret = (cPtr == IntPtr.Zero) ? null : new CContainerWriter(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owned string wrapper, or null when native code returns no string.
  /// </summary>
  public virtual CString GetName() {
    IntPtr cPtr = ModulePINVOKE.CContainerWriter_GetName(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Failure is reported through the returned Result unless native code also records a pending
  /// exception.
  /// </summary>
  public virtual Result SetName(CString name) {
    Result ret = new Result(ModulePINVOKE.CContainerWriter_SetName(swigCPtr, CString.getCPtr(name)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString GetFileExtension() {
    IntPtr cPtr = ModulePINVOKE.CContainerWriter_GetFileExtension(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result SetFileExtension(CString extension) {
    Result ret = new Result(ModulePINVOKE.CContainerWriter_SetFileExtension(swigCPtr, CString.getCPtr(extension)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The three Add methods differ only in the properties type and the native entry point; each
  /// returns the native Result wrapped with ownership.
  /// </summary>
  public virtual Result AddVideoMedia(CVideoProperties properties) {
    Result ret = new Result(ModulePINVOKE.CContainerWriter_AddVideoMedia(swigCPtr, CVideoProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result AddAudioMedia(CAudioProperties properties) {
    Result ret = new Result(ModulePINVOKE.CContainerWriter_AddAudioMedia(swigCPtr, CAudioProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result AddSubtitleMedia(CSubtitleProperties properties) {
    Result ret = new Result(ModulePINVOKE.CContainerWriter_AddSubtitleMedia(swigCPtr, CSubtitleProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// index is passed unchanged to native code to pick the target media; no range check is made on
  /// the managed side.
  /// </summary>
  public virtual Result WriteVideoSample(int index, CVideoSample sample) {
    Result ret = new Result(ModulePINVOKE.CContainerWriter_WriteVideoSample(swigCPtr, index, CVideoSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result WriteAudioSample(int index, CAudioSample sample) {
    Result ret = new Result(ModulePINVOKE.CContainerWriter_WriteAudioSample(swigCPtr, index, CAudioSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result WriteSubtitleSample(int index, CSubtitleSample sample) {
    Result ret = new Result(ModulePINVOKE.CContainerWriter_WriteSubtitleSample(swigCPtr, index, CSubtitleSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Not virtual, unlike the accessors above. The returned properties object is owned by its
  /// wrapper, and a zero pointer gives null.
  /// </summary>
  public CProperties GetDescriptiveRepresentation() {
    IntPtr cPtr = ModulePINVOKE.CContainerWriter_GetDescriptiveRepresentation(swigCPtr);
    CProperties ret = (cPtr == IntPtr.Zero) ? null : new CProperties(cPtr, true);
    CProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
