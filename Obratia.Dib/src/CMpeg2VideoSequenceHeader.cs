/*
 * Wraps a native MPEG-2 video sequence header in a managed class. Each instance holds a native
 * pointer and a flag saying whether this wrapper must delete it. Every accessor passes that
 * pointer to the matching ModulePINVOKE entry point and then checks SWIGPendingException, so an
 * error flagged during the native call is thrown as a managed exception once the call returns.
 * Width, height, bit rate and VBV buffer size take a sequence extension along with the header, and
 * the pixel aspect ratio takes a display extension. Acquire and Release forward to native calls of
 * the same name, and Upcast relies on Acquire.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Obratia.Dib {

public class CMpeg2VideoSequenceHeader : CObject, IDisposable {
  /// <summary>
  /// Native pointer wrapped with this object as its managed owner, so the GC keeps the wrapper
  /// alive for the length of each P/Invoke call; it is reset to a zero handle after disposal.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object on disposal; it is cleared before the
  /// delete, so a second Dispose cannot delete twice.
  /// </summary>
  protected bool swigCMemOwn;

  public CMpeg2VideoSequenceHeader(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2VideoSequenceHeader obj) {
    // A null wrapper maps to a zero handle, so null arguments reach native code as a zero pointer
    // instead of throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CMpeg2VideoSequenceHeader() {
    // Finalizer path: runs with disposing false and still frees an owned native object if Dispose
    // was never called.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // The native object is already handled, so the finalizer is skipped.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serializes concurrent Dispose calls, and the zero-handle check makes repeated calls
    // do nothing.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2VideoSequenceHeader(swigCPtr);
        }
        // The handle is cleared even for a pointer this wrapper does not own, so any later
        // accessor call passes a zero pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Explicit CObject implementation that asks native code for this object's CObject interface
    // pointer; it is reachable only through a CObject-typed reference, as in Upcast.
    HandleRef ret = new HandleRef(this, ModulePINVOKE.CMpeg2VideoSequenceHeader_CObject_GetInterfaceCPtr(swigCPtr.Handle));
    return ret;
  }

  public static void AutoUpcast(ref CMpeg2VideoSequenceHeader dibObject) {
  }


  /// <summary>
  /// Builds a wrapper of this type over another CObject's native interface pointer. Acquire runs
  /// first because the new wrapper is created as owner of a pointer the source still refers to.
  /// Null input returns null without calling native code.
  /// </summary>
  public static CMpeg2VideoSequenceHeader Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CMpeg2VideoSequenceHeader tmp = new CMpeg2VideoSequenceHeader(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref tmp);
    return tmp;
  }

  public object DebugProperties {
    get {
      return global::Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Creates a new native header and owns it; if a native error is pending, it is thrown after the
  /// wrapper fields are set, so the finalizer can still free the object.
  /// </summary>
  public CMpeg2VideoSequenceHeader() : this(ModulePINVOKE.new_CMpeg2VideoSequenceHeader(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Width comes from the header together with the sequence extension; a null extension is passed
  /// as a zero pointer.
  /// </summary>
  public ushort GetWidth(CMpeg2VideoSequenceExtension extension) {
    ushort ret = ModulePINVOKE.CMpeg2VideoSequenceHeader_GetWidth(swigCPtr, CMpeg2VideoSequenceExtension.getCPtr(extension));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetHeight(CMpeg2VideoSequenceExtension extension) {
    ushort ret = ModulePINVOKE.CMpeg2VideoSequenceHeader_GetHeight(swigCPtr, CMpeg2VideoSequenceExtension.getCPtr(extension));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetAspectRatioInformation() {
    byte ret = ModulePINVOKE.CMpeg2VideoSequenceHeader_GetAspectRatioInformation(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned Rational32 wrapper owns its native value, as do the Result values returned by
  /// Read, Write and GetProperties.
  /// </summary>
  public Rational32 GetPixelAspectRatio(CMpeg2VideoSequenceDisplayExtension extension) {
    Rational32 ret = new Rational32(ModulePINVOKE.CMpeg2VideoSequenceHeader_GetPixelAspectRatio(swigCPtr, CMpeg2VideoSequenceDisplayExtension.getCPtr(extension)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetFrameRateCode() {
    byte ret = ModulePINVOKE.CMpeg2VideoSequenceHeader_GetFrameRateCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Rational32 GetFrameRate() {
    Rational32 ret = new Rational32(ModulePINVOKE.CMpeg2VideoSequenceHeader_GetFrameRate(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetBitRate(CMpeg2VideoSequenceExtension extension) {
    uint ret = ModulePINVOKE.CMpeg2VideoSequenceHeader_GetBitRate(swigCPtr, CMpeg2VideoSequenceExtension.getCPtr(extension));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetVbvBufferSize(CMpeg2VideoSequenceExtension extension) {
    uint ret = ModulePINVOKE.CMpeg2VideoSequenceHeader_GetVbvBufferSize(swigCPtr, CMpeg2VideoSequenceExtension.getCPtr(extension));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read and Write report their outcome through Result; only errors flagged through
  /// SWIGPendingException become exceptions.
  /// </summary>
  public Result Read(CMpeg2VideoCodingUnit unit) {
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoSequenceHeader_Read(swigCPtr, CMpeg2VideoCodingUnit.getCPtr(unit)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(CMpeg2VideoCodingUnit unit) {
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoSequenceHeader_Write(swigCPtr, CMpeg2VideoCodingUnit.getCPtr(unit)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoSequenceHeader_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2VideoSequenceHeader_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2VideoSequenceHeader_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual rather than override, so it hides object.GetHashCode: hashing collections and
  /// object-typed calls still use the inherited version, not this native one.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg2VideoSequenceHeader_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Also hides object.ToString and returns a CString; a zero native pointer gives null.
  /// </summary>
  public virtual CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg2VideoSequenceHeader_ToString(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    global::Obratia.Dib.CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CMpeg2VideoSequenceHeader_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg2VideoSequenceHeader_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2VideoSequenceHeader_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
