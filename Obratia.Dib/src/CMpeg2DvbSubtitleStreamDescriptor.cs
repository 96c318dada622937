/*
 * Wraps a native DVB subtitle stream descriptor so managed code can create one, read its language,
 * subtitle type, composition page and ancillary page, and read it from or write it to binary
 * readers and writers. Each instance holds a handle to a native object and a flag that says
 * whether this wrapper must delete that object. Dispose, called directly or by the finalizer, is
 * the one place where that delete happens. Each method forwards to a native function, then checks
 * the interop layer's pending-exception slot and throws what it holds before any result is
 * returned. Static fields expose the native subtitle type codes.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2DvbSubtitleStreamDescriptor : CObject, IDisposable {
  /// <summary>
  /// Handle to the native descriptor; it is reset to a zero handle once disposed, and later Dispose
  /// calls then do nothing.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; it is cleared before the delete so the
  /// delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer as it is; pass cMemoryOwn true only when this wrapper should
  /// delete the native object on disposal.
  /// </summary>
  public CMpeg2DvbSubtitleStreamDescriptor(global::System.IntPtr cPtr, bool cMemoryOwn) : base() {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2DvbSubtitleStreamDescriptor obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
    // failing here with a managed exception.
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer path: runs Dispose(false) when the wrapper was never disposed explicitly.
  /// </summary>
  ~CMpeg2DvbSubtitleStreamDescriptor() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Cleanup has already happened, so the finalizer no longer needs to run.
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock makes concurrent Dispose calls take turns, so the check and delete below happen
    // only once.
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2DvbSubtitleStreamDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CMpeg2DvbSubtitleStreamDescriptor_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Has an empty body, so the reference passed in is left unchanged.
  /// </summary>
  public static void AutoUpcast(ref CMpeg2DvbSubtitleStreamDescriptor dibObject) {
  }

  /// <summary>
  /// Rewraps any CObject as this type without checking its type. Null gives null. Otherwise Acquire
  /// runs on the source, then a new owning wrapper is built over the source's CObject interface
  /// pointer, so disposing the result calls the native delete on that pointer.
  /// </summary>
  public static CMpeg2DvbSubtitleStreamDescriptor Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CMpeg2DvbSubtitleStreamDescriptor ret = new CMpeg2DvbSubtitleStreamDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
    CMpeg2DvbSubtitleStreamDescriptor.AutoUpcast(ref ret);
    return ret;
  }


  public object DebugProperties {
    // Calls Module.DebugProperties.Create with this instance on every read.
    get { return global::Obratia.Dib.Module.DebugProperties.Create(this); }
  }

  /// <summary>
  /// Creates a new native descriptor with default values; the wrapper owns it.
  /// </summary>
  public CMpeg2DvbSubtitleStreamDescriptor() : this(ModulePINVOKE.new_CMpeg2DvbSubtitleStreamDescriptor__SWIG_0(), true) {
    // If the native constructor left a pending exception, it is thrown here and the constructor
    // does not return normally.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds the native descriptor from the four field values, passed through unchanged; the wrapper
  /// owns the result.
  /// </summary>
  public CMpeg2DvbSubtitleStreamDescriptor(ushort language, byte subtitling_type, ushort composition_page, ushort ancillary_page) : this(ModulePINVOKE.new_CMpeg2DvbSubtitleStreamDescriptor__SWIG_1(language, subtitling_type, composition_page, ancillary_page), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ushort GetLanguage() {
    ushort ret = ModulePINVOKE.CMpeg2DvbSubtitleStreamDescriptor_GetLanguage__SWIG_0(swigCPtr);
    // Same pattern as every call below: a native error recorded during the call is thrown before
    // ret reaches the caller.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reports the language through three sbyte out parameters instead of the single ushort that the
  /// overload above returns.
  /// </summary>
  public void GetLanguage(out sbyte x, out sbyte y, out sbyte z) {
    ModulePINVOKE.CMpeg2DvbSubtitleStreamDescriptor_GetLanguage__SWIG_1(swigCPtr, out x, out y, out z);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetSubtitleType() {
    byte ret = ModulePINVOKE.CMpeg2DvbSubtitleStreamDescriptor_GetSubtitleType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetCompositionPage() {
    ushort ret = ModulePINVOKE.CMpeg2DvbSubtitleStreamDescriptor_GetCompositionPage(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetAncillaryPage() {
    ushort ret = ModulePINVOKE.CMpeg2DvbSubtitleStreamDescriptor_GetAncillaryPage(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    // The returned Result wraps a native pointer and is marked as owning it.
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbSubtitleStreamDescriptor_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbSubtitleStreamDescriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbSubtitleStreamDescriptor_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Type code of the native object; IsType below asks the native side whether this object matches
  /// a given code.
  /// </summary>
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2DvbSubtitleStreamDescriptor_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2DvbSubtitleStreamDescriptor_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg2DvbSubtitleStreamDescriptor_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero native pointer yields null; otherwise the returned CString owns the native string.
  /// </summary>
  public virtual CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg2DvbSubtitleStreamDescriptor_ToString(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret); 
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences forward directly to the native object, with the same
  /// pending-exception check.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpeg2DvbSubtitleStreamDescriptor_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg2DvbSubtitleStreamDescriptor_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2DvbSubtitleStreamDescriptor_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These codes are read from the native side once, when the type is first initialized; compare
  /// the value from GetSubtitleType() against them.
  /// </summary>
  public readonly static byte SubtitleTypeUndefined = ModulePINVOKE.CMpeg2DvbSubtitleStreamDescriptor_SubtitleTypeUndefined_get();
  public readonly static byte SubtitleTypeNormal = ModulePINVOKE.CMpeg2DvbSubtitleStreamDescriptor_SubtitleTypeNormal_get();
  public readonly static byte SubtitleTypeNormal4_3 = ModulePINVOKE.CMpeg2DvbSubtitleStreamDescriptor_SubtitleTypeNormal4_3_get();
  public readonly static byte SubtitleTypeNormal16_9 = ModulePINVOKE.CMpeg2DvbSubtitleStreamDescriptor_SubtitleTypeNormal16_9_get();
  public readonly static byte SubtitleTypeNormal22_10 = ModulePINVOKE.CMpeg2DvbSubtitleStreamDescriptor_SubtitleTypeNormal22_10_get();
  public readonly static byte SubtitleTypeSDH = ModulePINVOKE.CMpeg2DvbSubtitleStreamDescriptor_SubtitleTypeSDH_get();
  public readonly static byte SubtitleTypeSDH4x3 = ModulePINVOKE.CMpeg2DvbSubtitleStreamDescriptor_SubtitleTypeSDH4x3_get();
  public readonly static byte SubtitleTypeSDH16x9 = ModulePINVOKE.CMpeg2DvbSubtitleStreamDescriptor_SubtitleTypeSDH16x9_get();
  public readonly static byte SubtitleTypeSDH22x10 = ModulePINVOKE.CMpeg2DvbSubtitleStreamDescriptor_SubtitleTypeSDH22x10_get();
}

}
