/*
 * Wraps a native MPEG-2 video properties object behind handles and forwards each call to a
 * matching ModulePINVOKE entry point, passing this wrapper's pointer. After a native call returns,
 * the wrapper turns any non-zero pointer into a managed wrapper, then rethrows any exception the
 * native side left pending. Methods with an out parameter hand native code an unmanaged pointer
 * slot and read the result back in a finally block. Disposal deletes the native object only if
 * this wrapper owns it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2VideoProperties : CMpegVideoProperties {
  /// <summary>
  /// This class's own pointer to the native object, kept apart from the upcast pointer given to the
  /// base class; Dispose sets it back to zero.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the pointer converted by CMpeg2VideoProperties_SWIGUpcast, while this
  /// class keeps the raw cPtr. cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  public CMpeg2VideoProperties(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2VideoProperties_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2VideoProperties obj) {
    // A null wrapper becomes a zero handle, so native calls receive a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Clearing swigCMemOwn before the delete and zeroing the handle under the lock means the
    // native object is deleted at most once, even if Dispose is called again. base.Dispose still
    // runs each time.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2VideoProperties(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Empty, so it leaves the reference unchanged.
  /// </summary>
  public static void AutoUpcast(ref CMpeg2VideoProperties dibObject) {
  }

  public static CMpeg2VideoProperties Upcast(CObject dibObject) {
    if (dibObject == null) return null;

    // Acquire runs before a second, owning wrapper is built over the same interface pointer, and
    // that wrapper's Dispose deletes through it.
    dibObject.Acquire();
    CMpeg2VideoProperties ret = new CMpeg2VideoProperties(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public object DebugProperties { get {
    return Module.DebugProperties.Create(this); 
  } }

  public static readonly uint Type = ModulePINVOKE.CMpeg2VideoProperties_Type_get();
  public static CMpeg2VideoProperties Create(CByteArray buffer) {
    IntPtr cPtr = ModulePINVOKE.CMpeg2VideoProperties_Create__SWIG_0(CByteArray.getCPtr(buffer));
    // A zero pointer from native code gives null rather than an empty wrapper.
    CMpeg2VideoProperties ret = (cPtr == IntPtr.Zero) ? null : new CMpeg2VideoProperties(cPtr, true);
    AutoUpcast(ref ret);if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result Create(CByteArray buffer, out CMpeg2VideoProperties properties) {
    // The slot is zeroed so that, if native code never writes it, it reads back as a null result.
    HandleRef ptr2 = new HandleRef(null, Marshal.AllocHGlobal(8));
    Marshal.WriteIntPtr(ptr2.Handle, IntPtr.Zero);
try {
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoProperties_Create__SWIG_1(CByteArray.getCPtr(buffer), ptr2), true); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {
    // This runs even when the pending exception is thrown, so the slot is always freed and the out
    // parameter always assigned. A written pointer becomes an owning wrapper.
    IntPtr destination = Marshal.ReadIntPtr(ptr2.Handle);
    Marshal.FreeHGlobal(ptr2.Handle);
    if (destination == IntPtr.Zero) properties = null; else {properties = new CMpeg2VideoProperties(destination, true); AutoUpcast(ref properties); }
    }
  }

  public CMpeg2VideoProperties(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2VideoCodingUnit_t coding_units) : this(ModulePINVOKE.new_CMpeg2VideoProperties(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2VideoCodingUnit_t.getCPtr(coding_units)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2VideoCodingUnit_t GetCodingUnits() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2VideoProperties_GetCodingUnits(swigCPtr);
    // The enumerator is wrapped without ownership, so disposing it never deletes the native
    // enumerator. The coding unit and GOP wrappers below are created with ownership.
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2VideoCodingUnit_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2VideoCodingUnit_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMpeg2VideoCodingUnit GetCodingUnit(byte type) {
    IntPtr cPtr = ModulePINVOKE.CMpeg2VideoProperties_GetCodingUnit(swigCPtr, type);
    CMpeg2VideoCodingUnit ret = (cPtr == IntPtr.Zero) ? null : new CMpeg2VideoCodingUnit(cPtr, true);
    CMpeg2VideoCodingUnit.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMpeg2VideoCodingUnit GetExtension(byte identifier) {
    IntPtr cPtr = ModulePINVOKE.CMpeg2VideoProperties_GetExtension(swigCPtr, identifier);
    CMpeg2VideoCodingUnit ret = (cPtr == IntPtr.Zero) ? null : new CMpeg2VideoCodingUnit(cPtr, true);
    CMpeg2VideoCodingUnit.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMpeg2VideoGopHeader GetGopHeader() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2VideoProperties_GetGopHeader(swigCPtr);
    CMpeg2VideoGopHeader ret = (cPtr == IntPtr.Zero) ? null : new CMpeg2VideoGopHeader(cPtr, true);
    CMpeg2VideoGopHeader.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetGopHeader(CMpeg2VideoGopHeader gop) {
    // getCPtr turns a null gop into a zero pointer for the native call.
    ModulePINVOKE.CMpeg2VideoProperties_SetGopHeader(swigCPtr, CMpeg2VideoGopHeader.getCPtr(gop));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override Result GetDecoderSpecificInfo(out CByteArray buffer) {
    // Uses the same out-slot pattern as Create: allocate and zero, call, then read, free and wrap
    // in finally.
    HandleRef ptr2 = new HandleRef(null, Marshal.AllocHGlobal(8));
    Marshal.WriteIntPtr(ptr2.Handle, IntPtr.Zero);
try {
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoProperties_GetDecoderSpecificInfo(swigCPtr, ptr2), true); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {
    IntPtr destination = Marshal.ReadIntPtr(ptr2.Handle);
    Marshal.FreeHGlobal(ptr2.Handle);
    if (destination == IntPtr.Zero) buffer = null; else {buffer = new CByteArray(destination, true); CByteArray.AutoUpcast(ref buffer); }
    }
  }

  public override void GetProperties(CProperties properties) {
    // Results are written into the caller's CProperties object, and nothing is returned.
    ModulePINVOKE.CMpeg2VideoProperties_GetProperties(swigCPtr, CProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
