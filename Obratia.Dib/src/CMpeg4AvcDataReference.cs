/*
 * Wraps a native object that is reached through the P/Invoke entry points on ModulePINVOKE. Each
 * instance keeps its native pointer in swigCPtr, and an ownership flag on the base class decides
 * whether Dispose deletes the native object. The static Create overloads come in two families. One
 * family returns a Result and hands the new object out through an out parameter; the other returns
 * the object itself, or null. Out parameters travel through an unmanaged pointer slot that is
 * zeroed before the call and read back in a finally block. Most native calls are followed by a
 * check that rethrows any exception the native layer left pending.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CMpeg4AvcDataReference : CAccessUnitDataReference {
  /// <summary>
  /// Pointer to this type's own view of the native object. The base class is given the pointer
  /// after SWIGUpcast converts it, so the two values may differ.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// When cMemoryOwn is true, this wrapper is the one that deletes the native object on Dispose;
  /// every factory path in this class passes true.
  /// </summary>
  public CMpeg4AvcDataReference(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg4AvcDataReference_SWIGUpcast(cPtr), cMemoryOwn) 
  {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so a native call receives a null pointer instead of the
  /// managed side throwing.
  /// </summary>
  public static HandleRef getCPtr(CMpeg4AvcDataReference obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on this instance. Clearing swigCMemOwn before the delete call and then
  /// zeroing the handle means a second Dispose deletes nothing at this level. base.Dispose runs
  /// every time so the base class can release its own part.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4AvcDataReference(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }


  /// <summary>
  /// Empty body, so the calls after each construction leave the reference exactly as it was.
  /// </summary>
  static public void AutoUpcast(ref CMpeg4AvcDataReference dibObject) {
  }

  /// <summary>
  /// Creates an instance of <c>CMpeg4AvcDataReference</c> from <c>CObject</c>. 
  /// In case that the object is not an instance of <c>CMpeg4AvcDataReference</c>, null is returned.
  /// </summary>
  static public CMpeg4AvcDataReference Upcast(CObject dibObject) {
    // A null input gives null without any native call.
    if (dibObject == null) {
      return null;
    } else {
      // Acquire runs on dibObject before its interface pointer is wrapped in a second owning
      // wrapper, whose Dispose will later call delete.
      dibObject.Acquire();
      CMpeg4AvcDataReference result = new CMpeg4AvcDataReference(dibObject.GetInterfaceCPtr().Handle, true);
      AutoUpcast(ref result);
      return result;
    }
  }

  public object DebugProperties {
    // A new object is built by Module.DebugProperties.Create on every read; nothing is cached.
    get { return Module.DebugProperties.Create(this); } 
  }

  static public Result Create(CByteArray buffer, out CMpeg4AvcDataReference reference) {
    // An 8-byte slot is large enough for a pointer in both 32-bit and 64-bit processes. It is
    // zeroed so that if the native side never writes to it, the out value comes back null.
    IntPtr referencePtr = Marshal.AllocHGlobal(8);
    HandleRef referenceHandle = new HandleRef(referencePtr, referencePtr);
    Marshal.WriteIntPtr(referencePtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg4AvcDataReference_Create__SWIG_0(CByteArray.getCPtr(buffer), referenceHandle), true);
      // The pending-exception check comes before the return, but the finally block still runs, so
      // the out parameter is assigned on every path.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // The slot is read before it is freed, and any nonzero pointer is wrapped with ownership.
      // This still happens when an exception is propagating, so a native object produced before a
      // failure still gets a managed owner.
      IntPtr referencePtrLocal = Marshal.ReadIntPtr(referencePtr);
      Marshal.FreeHGlobal(referencePtr);
      if (referencePtrLocal == IntPtr.Zero) {
        reference = null;
      } else {
        reference = new CMpeg4AvcDataReference(referencePtrLocal, true);
        AutoUpcast(ref reference);
      }
    }
  }

  /// <summary>
  /// Same out-slot pattern as above, with an explicit length passed through unchanged.
  /// </summary>
  static public Result Create(CByteArray buffer, int length, out CMpeg4AvcDataReference reference) {
    IntPtr referencePtr = Marshal.AllocHGlobal(8);
    HandleRef referenceHandle = new HandleRef(referencePtr, referencePtr);
    Marshal.WriteIntPtr(referencePtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg4AvcDataReference_Create__SWIG_1(CByteArray.getCPtr(buffer), length, referenceHandle), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr referencePtrLocal = Marshal.ReadIntPtr(referencePtr);
      Marshal.FreeHGlobal(referencePtr);
      if (referencePtrLocal == IntPtr.Zero) {
        reference = null;
      } else {
        reference = new CMpeg4AvcDataReference(referencePtrLocal, true);
        AutoUpcast(ref reference);
      }
    }
  }

  /// <summary>
  /// Same out-slot pattern, with format and the decoder configuration's pointer added before the
  /// buffer.
  /// </summary>
  static public Result Create(uint format, CMpeg4AvcDecoderConfiguration config, CByteArray buffer, out CMpeg4AvcDataReference reference) {
    IntPtr referencePtr = Marshal.AllocHGlobal(8);
    HandleRef referenceHandle = new HandleRef(referencePtr, referencePtr);
    Marshal.WriteIntPtr(referencePtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg4AvcDataReference_Create__SWIG_2(format, CMpeg4AvcDecoderConfiguration.getCPtr(config), CByteArray.getCPtr(buffer), referenceHandle), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr referencePtrLocal = Marshal.ReadIntPtr(referencePtr);
      Marshal.FreeHGlobal(referencePtr);
      if (referencePtrLocal == IntPtr.Zero) {
        reference = null;
      } else {
        reference = new CMpeg4AvcDataReference(referencePtrLocal, true);
        AutoUpcast(ref reference);
      }
    }
  }

  /// <summary>
  /// Combines format, configuration, buffer and length in a single native call, using the same
  /// out-slot handling.
  /// </summary>
  static public Result Create(uint format, CMpeg4AvcDecoderConfiguration config, CByteArray buffer, int length, out CMpeg4AvcDataReference reference) {
    IntPtr referencePtr = Marshal.AllocHGlobal(8);
    HandleRef referenceHandle = new HandleRef(referencePtr, referencePtr);
    Marshal.WriteIntPtr(referencePtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg4AvcDataReference_Create__SWIG_3(format, CMpeg4AvcDecoderConfiguration.getCPtr(config), CByteArray.getCPtr(buffer), length, referenceHandle), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr referencePtrLocal = Marshal.ReadIntPtr(referencePtr);
      Marshal.FreeHGlobal(referencePtr);
      if (referencePtrLocal == IntPtr.Zero) {
        reference = null;
      } else {
        reference = new CMpeg4AvcDataReference(referencePtrLocal, true);
        AutoUpcast(ref reference);
      }
    }
  }

  /// <summary>
  /// Direct-return family: a zero pointer from native code gives null, and AutoUpcast accepts that
  /// null. The pending-exception check follows the wrapping.
  /// </summary>
  static public CMpeg4AvcDataReference Create(CByteArray buffer) {
    IntPtr cPtr = ModulePINVOKE.CMpeg4AvcDataReference_Create__SWIG_4(CByteArray.getCPtr(buffer));
    CMpeg4AvcDataReference result = (cPtr == IntPtr.Zero) ? null : new CMpeg4AvcDataReference(cPtr, true);
    AutoUpcast(ref result);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Like the one-argument direct overload, plus a length.
  /// </summary>
  static public CMpeg4AvcDataReference Create(CByteArray buffer, int length) {
    IntPtr cPtr = ModulePINVOKE.CMpeg4AvcDataReference_Create__SWIG_5(CByteArray.getCPtr(buffer), length);
    CMpeg4AvcDataReference result = (cPtr == IntPtr.Zero) ? null : new CMpeg4AvcDataReference(cPtr, true);
    AutoUpcast(ref result);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Direct-return version of the format and configuration overload.
  /// </summary>
  static public CMpeg4AvcDataReference Create(uint format, CMpeg4AvcDecoderConfiguration config, CByteArray buffer) {
    IntPtr cPtr = ModulePINVOKE.CMpeg4AvcDataReference_Create__SWIG_6(format, CMpeg4AvcDecoderConfiguration.getCPtr(config), CByteArray.getCPtr(buffer));
    CMpeg4AvcDataReference result = (cPtr == IntPtr.Zero) ? null : new CMpeg4AvcDataReference(cPtr, true);
    AutoUpcast(ref result);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Direct-return version taking all four inputs.
  /// </summary>
  static public CMpeg4AvcDataReference Create(uint format, CMpeg4AvcDecoderConfiguration config, CByteArray buffer, int length) {
    IntPtr cPtr = ModulePINVOKE.CMpeg4AvcDataReference_Create__SWIG_7(format, CMpeg4AvcDecoderConfiguration.getCPtr(config), CByteArray.getCPtr(buffer), length);
    CMpeg4AvcDataReference result = (cPtr == IntPtr.Zero) ? null : new CMpeg4AvcDataReference(cPtr, true);
    AutoUpcast(ref result);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// The native constructor's pointer goes through the main constructor with ownership, so this
  /// wrapper deletes it on Dispose.
  /// </summary>
  public CMpeg4AvcDataReference(CMpegAvcAccessUnit access_unit) : this(ModulePINVOKE.new_CMpeg4AvcDataReference(CMpegAvcAccessUnit.getCPtr(access_unit)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each call wraps the returned pointer in a new owning CMpegAvcAccessUnit. Two calls therefore
  /// give two distinct managed objects, and each of them should be disposed.
  /// </summary>
  public CMpegAvcAccessUnit GetAccessUnit() {
    IntPtr cPtr = ModulePINVOKE.CMpeg4AvcDataReference_GetAccessUnit(swigCPtr);
    CMpegAvcAccessUnit result = (cPtr == IntPtr.Zero) ? null : new CMpegAvcAccessUnit(cPtr, true);
    CMpegAvcAccessUnit.AutoUpcast(ref result);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Only the access unit's pointer is passed to native code; the caller's wrapper keeps its own
  /// ownership.
  /// </summary>
  public Result SetAccessUnit(CMpegAvcAccessUnit access_unit) {
    Result ret = new Result(ModulePINVOKE.CMpeg4AvcDataReference_SetAccessUnit(swigCPtr, CMpegAvcAccessUnit.getCPtr(access_unit)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base length with the native implementation for this type; the result is returned
  /// unchanged after the exception check.
  /// </summary>
  public override int GetLength() {
    int ret = ModulePINVOKE.CMpeg4AvcDataReference_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Converts this reference into a CMemoryDataReference using the same zeroed out-slot and finally
  /// read-back as the Create overloads. Here the output is wrapped as CMemoryDataReference, not as
  /// this type.
  /// </summary>
  public Result ToDataReference(uint format, CMpeg4AvcProperties properties, out CMemoryDataReference reference) {
    IntPtr referencePtr = Marshal.AllocHGlobal(8);
    HandleRef referenceHandle = new HandleRef(referencePtr, referencePtr);
    Marshal.WriteIntPtr(referencePtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg4AvcDataReference_ToDataReference__SWIG_0(swigCPtr, format, CMpeg4AvcProperties.getCPtr(properties), referenceHandle), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr referencePtrLocal = Marshal.ReadIntPtr(referencePtr);
      Marshal.FreeHGlobal(referencePtr);
      if (referencePtrLocal == IntPtr.Zero) {
        reference = null;
      } else {
        reference = new CMemoryDataReference(referencePtrLocal, true);
        CMemoryDataReference.AutoUpcast(ref reference);
      }
    }
  }

  /// <summary>
  /// Identical to the overload above except that nal_units is passed through to the native
  /// conversion as a byte.
  /// </summary>
  public Result ToDataReference(uint format, CMpeg4AvcProperties properties, byte nal_units, out CMemoryDataReference reference) {
    IntPtr referencePtr = Marshal.AllocHGlobal(8);
    HandleRef referenceHandle = new HandleRef(referencePtr, referencePtr);
    Marshal.WriteIntPtr(referencePtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg4AvcDataReference_ToDataReference__SWIG_1(swigCPtr, format, CMpeg4AvcProperties.getCPtr(properties), nal_units, referenceHandle), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr referencePtrLocal = Marshal.ReadIntPtr(referencePtr);
      Marshal.FreeHGlobal(referencePtr);
      if (referencePtrLocal == IntPtr.Zero) {
        reference = null;
      } else {
        reference = new CMemoryDataReference(referencePtrLocal, true);
        CMemoryDataReference.AutoUpcast(ref reference);
      }
    }
  }

  /// <summary>
  /// Read once from native code during type initialization. The `new` modifier hides the base
  /// class's Type, so the value seen depends on the static type used in the access.
  /// </summary>
  public new readonly static uint Type = ModulePINVOKE.CMpeg4AvcDataReference_Type_get();
}
}
