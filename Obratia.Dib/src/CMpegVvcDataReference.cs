/*
 * Wraps a native VVC access-unit data reference and adds it to the CAccessUnitDataReference
 * hierarchy. Objects come either from the constructor that takes an access unit or from the static
 * Create overloads that parse a byte buffer. Those overloads optionally take a length, a format
 * and a decoder configuration. Half of them return the new object through an out parameter next to
 * a Result. The other half return it directly, or null. ToDataReference converts the access unit
 * into a CMemoryDataReference using a format and configuration, optionally limited by a nal_units
 * byte. Disposal deletes the derived native pointer first and then defers to the base class.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CMpegVvcDataReference : CAccessUnitDataReference {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the pointer converted to its own type by the upcast call, while swigCPtr
  /// keeps the derived pointer. Each level therefore passes the pointer type its native functions
  /// expect.
  /// </summary>
  public CMpegVvcDataReference(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpegVvcDataReference_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpegVvcDataReference obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // swigCMemOwn belongs to the base class, so clearing it here stops base.Dispose from
      // deleting the same object a second time; the base call then only resets its own handle.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        ModulePINVOKE.delete_CMpegVvcDataReference(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpegVvcDataReference dibObject) {
  }

  public static CMpegVvcDataReference Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CMpegVvcDataReference theDerivedObject = new CMpegVvcDataReference(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref theDerivedObject);
    return theDerivedObject;
  }
  public object DebugProperties => Obratia.Dib.Module.DebugProperties.Create(this);

  public static Result Create(CByteArray buffer, out CMpegVvcDataReference reference) {
    // An 8-byte unmanaged slot is enough for a native pointer on 32- or 64-bit processes; the
    // native function writes the created object's address into it.
    IntPtr tempPointerreference = Marshal.AllocHGlobal(8);
    HandleRef referenceHandleRef = new HandleRef(tempPointerreference, tempPointerreference);
    // The slot starts at zero so that, if the native call fails without writing, the finally block
    // reads zero and sets reference to null instead of wrapping garbage.
    Marshal.WriteIntPtr(tempPointerreference, IntPtr.Zero);

    try {
      // The buffer is parsed from its start; an invalid buffer shows up in the Result, and a
      // pending native exception is thrown after the call.
      Result ret = new Result(ModulePINVOKE.CMpegVvcDataReference_Create__SWIG_0(CByteArray.getCPtr(buffer), referenceHandleRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      // The finally block runs on success, failure and exception alike. The slot is always read
      // and freed, and the out parameter is always assigned. Example: native code writes nothing,
      // the slot still holds zero, and reference becomes null.
      IntPtr referenceTargetInstancePtr = Marshal.ReadIntPtr(tempPointerreference); 
      Marshal.FreeHGlobal(tempPointerreference);
      if(referenceTargetInstancePtr == IntPtr.Zero) {
        reference = null;
      }
      else {
        // The created object is wrapped as owned, so the caller must dispose reference even when
        // it receives it next to a failing Result.
        reference = new CMpegVvcDataReference(referenceTargetInstancePtr, true);
        AutoUpcast(ref reference);
      }
    }
  }

  /// <summary>
  /// Same as the buffer-only overload, but passes length to native code, for example to parse fewer
  /// bytes than the buffer holds.
  /// </summary>
  public static Result Create(CByteArray buffer, int length, out CMpegVvcDataReference reference) {
    IntPtr tempPointerreference = Marshal.AllocHGlobal(8);
    HandleRef referenceHandleRef = new HandleRef(tempPointerreference, tempPointerreference);
    Marshal.WriteIntPtr(tempPointerreference, IntPtr.Zero);

    try {
      Result ret = new Result(ModulePINVOKE.CMpegVvcDataReference_Create__SWIG_1(CByteArray.getCPtr(buffer), length, referenceHandleRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      IntPtr referenceTargetInstancePtr = Marshal.ReadIntPtr(tempPointerreference); 
      Marshal.FreeHGlobal(tempPointerreference);
      if(referenceTargetInstancePtr == IntPtr.Zero) {
        reference = null;
      }
      else {
        reference = new CMpegVvcDataReference(referenceTargetInstancePtr, true);
        AutoUpcast(ref reference);
      }
    }
  }

  /// <summary>
  /// Passes the format and decoder configuration along with the buffer; a null config is sent as a
  /// null pointer.
  /// </summary>
  public static Result Create(uint format, SWIGTYPE_p_Obratia__Dib__CMpeg4VvcDecoderConfiguration config, CByteArray buffer, out CMpegVvcDataReference reference) {
    IntPtr tempPointerreference = Marshal.AllocHGlobal(8);
    HandleRef referenceHandleRef = new HandleRef(tempPointerreference, tempPointerreference);
    Marshal.WriteIntPtr(tempPointerreference, IntPtr.Zero);

    try {
      Result ret = new Result(ModulePINVOKE.CMpegVvcDataReference_Create__SWIG_2(format, SWIGTYPE_p_Obratia__Dib__CMpeg4VvcDecoderConfiguration.getCPtr(config), CByteArray.getCPtr(buffer), referenceHandleRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      IntPtr referenceTargetInstancePtr = Marshal.ReadIntPtr(tempPointerreference); 
      Marshal.FreeHGlobal(tempPointerreference);
      if(referenceTargetInstancePtr == IntPtr.Zero) {
        reference = null;
      }
      else {
        reference = new CMpegVvcDataReference(referenceTargetInstancePtr, true);
        AutoUpcast(ref reference);
      }
    }
  }

  /// <summary>
  /// Combines format, configuration and length.
  /// </summary>
  public static Result Create(uint format, SWIGTYPE_p_Obratia__Dib__CMpeg4VvcDecoderConfiguration config, CByteArray buffer, int length, out CMpegVvcDataReference reference) {
    IntPtr tempPointerreference = Marshal.AllocHGlobal(8);
    HandleRef referenceHandleRef = new HandleRef(tempPointerreference, tempPointerreference);
    Marshal.WriteIntPtr(tempPointerreference, IntPtr.Zero);

    try {
      Result ret = new Result(ModulePINVOKE.CMpegVvcDataReference_Create__SWIG_3(format, SWIGTYPE_p_Obratia__Dib__CMpeg4VvcDecoderConfiguration.getCPtr(config), CByteArray.getCPtr(buffer), length, referenceHandleRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      IntPtr referenceTargetInstancePtr = Marshal.ReadIntPtr(tempPointerreference); 
      Marshal.FreeHGlobal(tempPointerreference);
      if(referenceTargetInstancePtr == IntPtr.Zero) {
        reference = null;
      }
      else {
        reference = new CMpegVvcDataReference(referenceTargetInstancePtr, true);
        AutoUpcast(ref reference);
      }
    }
  }

  /// <summary>
  /// Overloads without an out parameter return the object directly: null when the native call
  /// produced none, otherwise an owning wrapper. The pending-exception check runs only after the
  /// wrapper exists.
  /// </summary>
  public static CMpegVvcDataReference Create(CByteArray buffer) {
    IntPtr cPtr = ModulePINVOKE.CMpegVvcDataReference_Create__SWIG_4(CByteArray.getCPtr(buffer));
    CMpegVvcDataReference ret = (cPtr == IntPtr.Zero) ? null : new CMpegVvcDataReference(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CMpegVvcDataReference Create(CByteArray buffer, int length) {
    IntPtr cPtr = ModulePINVOKE.CMpegVvcDataReference_Create__SWIG_5(CByteArray.getCPtr(buffer), length);
    CMpegVvcDataReference ret = (cPtr == IntPtr.Zero) ? null : new CMpegVvcDataReference(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CMpegVvcDataReference Create(uint format, SWIGTYPE_p_Obratia__Dib__CMpeg4VvcDecoderConfiguration config, CByteArray buffer) {
    IntPtr cPtr = ModulePINVOKE.CMpegVvcDataReference_Create__SWIG_6(format, SWIGTYPE_p_Obratia__Dib__CMpeg4VvcDecoderConfiguration.getCPtr(config), CByteArray.getCPtr(buffer));
    CMpegVvcDataReference ret = (cPtr == IntPtr.Zero) ? null : new CMpegVvcDataReference(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CMpegVvcDataReference Create(uint format, SWIGTYPE_p_Obratia__Dib__CMpeg4VvcDecoderConfiguration config, CByteArray buffer, int length) {
    IntPtr cPtr = ModulePINVOKE.CMpegVvcDataReference_Create__SWIG_7(format, SWIGTYPE_p_Obratia__Dib__CMpeg4VvcDecoderConfiguration.getCPtr(config), CByteArray.getCPtr(buffer), length);
    CMpegVvcDataReference ret = (cPtr == IntPtr.Zero) ? null : new CMpegVvcDataReference(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds a reference around an existing access unit; a pending native exception is rethrown
  /// after the native object is created.
  /// </summary>
  public CMpegVvcDataReference(SWIGTYPE_p_Obratia__Dib__CMpegVvcAccessUnit access_unit) : this(ModulePINVOKE.new_CMpegVvcDataReference(SWIGTYPE_p_Obratia__Dib__CMpegVvcAccessUnit.getCPtr(access_unit)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Obratia__Dib__CMpegVvcAccessUnit GetAccessUnit() {
    IntPtr cPtr = ModulePINVOKE.CMpegVvcDataReference_GetAccessUnit(swigCPtr);
    // The access unit is wrapped with ownership false, unlike the owning wrappers elsewhere here.
    SWIGTYPE_p_Obratia__Dib__CMpegVvcAccessUnit ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CMpegVvcAccessUnit(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base length with the value the native access unit reports.
  /// </summary>
  public override int GetLength() {
    int ret = ModulePINVOKE.CMpegVvcDataReference_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Produces a separate CMemoryDataReference through the same zero-initialised slot as Create. The
  /// out value is null when nothing was written and owned by the caller otherwise.
  /// </summary>
  public Result ToDataReference(uint format, SWIGTYPE_p_Obratia__Dib__CMpeg4VvcDecoderConfiguration config, out CMemoryDataReference reference) {
    IntPtr tempPointerreference = Marshal.AllocHGlobal(8);
    HandleRef referenceHandleRef = new HandleRef(tempPointerreference, tempPointerreference);
    Marshal.WriteIntPtr(tempPointerreference, IntPtr.Zero);

    try {
      Result ret = new Result(ModulePINVOKE.CMpegVvcDataReference_ToDataReference__SWIG_0(swigCPtr, format, SWIGTYPE_p_Obratia__Dib__CMpeg4VvcDecoderConfiguration.getCPtr(config), referenceHandleRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      IntPtr referenceTargetInstancePtr = Marshal.ReadIntPtr(tempPointerreference); 
      Marshal.FreeHGlobal(tempPointerreference);
      if(referenceTargetInstancePtr == IntPtr.Zero) {
        reference = null;
      }
      else {
        reference = new CMemoryDataReference(referenceTargetInstancePtr, true);
        CMemoryDataReference.AutoUpcast(ref reference);
      }
    }
  }

  /// <summary>
  /// Like the overload above, but also passes nal_units to the native conversion.
  /// </summary>
  public Result ToDataReference(uint format, SWIGTYPE_p_Obratia__Dib__CMpeg4VvcDecoderConfiguration config, byte nal_units, out CMemoryDataReference reference) {
    IntPtr tempPointerreference = Marshal.AllocHGlobal(8);
    HandleRef referenceHandleRef = new HandleRef(tempPointerreference, tempPointerreference);
    Marshal.WriteIntPtr(tempPointerreference, IntPtr.Zero);

    try {
      Result ret = new Result(ModulePINVOKE.CMpegVvcDataReference_ToDataReference__SWIG_1(swigCPtr, format, SWIGTYPE_p_Obratia__Dib__CMpeg4VvcDecoderConfiguration.getCPtr(config), nal_units, referenceHandleRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      IntPtr referenceTargetInstancePtr = Marshal.ReadIntPtr(tempPointerreference); 
      Marshal.FreeHGlobal(tempPointerreference);
      if(referenceTargetInstancePtr == IntPtr.Zero) {
        reference = null;
      }
      else {
        reference = new CMemoryDataReference(referenceTargetInstancePtr, true);
        CMemoryDataReference.AutoUpcast(ref reference);
      }
    }
  }

  /// <summary>
  /// Read once from native code when the type is first initialised; this is the identifier callers
  /// compare with IsType results or pass to lookups such as CMultipleDataReference.Get.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMpegVvcDataReference_Type_get();
}
}
