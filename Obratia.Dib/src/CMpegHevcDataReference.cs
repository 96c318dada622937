/*
 * Gives managed code a wrapper around a native data reference object and its create, convert and
 * query calls. Each instance keeps two handles to the same native object: its own in swigCPtr, and
 * the one the base class gets from CMpegHevcDataReference_SWIGUpcast. Dispose frees the object
 * only when the wrapper owns it. The Result-returning Create and ToDataReference methods pass the
 * new native pointer back through a pointer-sized unmanaged slot. The other Create overloads
 * return the wrapper directly, or null. After each native call, any error queued in
 * ModulePINVOKE.SWIGPendingException is rethrown as a managed exception.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpegHevcDataReference : CAccessUnitDataReference {
  /// <summary>
  /// Native pointer as this derived type; every member call in this class passes it, while the base
  /// class uses the upcast pointer it received in the constructor.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object; true means this wrapper is
  /// responsible for it.
  /// </summary>
  public CMpegHevcDataReference(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpegHevcDataReference_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of a
  /// NullReferenceException being raised here.
  /// </summary>
  public new static HandleRef getCPtr(CMpegHevcDataReference obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The ownership flag is cleared before the delete and the handle is zeroed afterwards, so a
  /// second Dispose deletes nothing; base.Dispose runs whether or not this wrapper owned the
  /// object.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpegHevcDataReference(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast (ref CMpegHevcDataReference dibObject) {
  }
  /// <summary>
  /// Wraps the interface pointer of an existing object as this type; a null input gives null.
  /// </summary>
  public new static CMpegHevcDataReference Upcast(CObject dibObject)
  {
          if(dibObject == null)
          {
          return null;
          }
          dibObject.Acquire();  //because there is already an owner
          // The wrapper is created as owner, so disposing it will call
          // delete_CMpegHevcDataReference on the pointer that dibObject also exposes.
          CMpegHevcDataReference ret = new CMpegHevcDataReference(dibObject.GetInterfaceCPtr().Handle, true);
          CMpegHevcDataReference.AutoUpcast (ref ret);
          return ret;
  }
  /// <summary>
  /// Builds a fresh debug object on every read rather than caching one.
  /// </summary>
  public object DebugProperties {
    get { return Module.DebugProperties.Create( this ); }
  }

  /// <summary>
  /// The slot is zeroed first, so if the native call stores nothing, reference comes out null. The
  /// finally block frees the slot and assigns the out value even when an exception is rethrown, so
  /// a pointer stored before a failure is still wrapped and owned.
  /// </summary>
  public new static Result Create(CByteArray buffer, out CMpegHevcDataReference reference) {
    HandleRef pobjRef0 = new HandleRef(null, Marshal.AllocHGlobal(IntPtr.Size));
    Marshal.WriteIntPtr(pobjRef0.Handle, IntPtr.Zero);
    try {
      // The Result takes ownership of the native status object returned by the call.
      Result ret = new Result(ModulePINVOKE.CMpegHevcDataReference_Create__SWIG_0(CByteArray.getCPtr(buffer), pobjRef0), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr tmp = Marshal.ReadIntPtr(pobjRef0.Handle);
      Marshal.FreeHGlobal(pobjRef0.Handle);
      reference = (tmp == IntPtr.Zero) ? null : new CMpegHevcDataReference(tmp, true);
      CMpegHevcDataReference.AutoUpcast (ref reference);
    }
  }

  /// <summary>
  /// Same slot handling as the overload above, with length passed unchanged to the native side.
  /// </summary>
  public new static Result Create(CByteArray buffer, int length, out CMpegHevcDataReference reference) {
    HandleRef pobjRef0 = new HandleRef(null, Marshal.AllocHGlobal(IntPtr.Size));
    Marshal.WriteIntPtr(pobjRef0.Handle, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpegHevcDataReference_Create__SWIG_1(CByteArray.getCPtr(buffer), length, pobjRef0), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr tmp = Marshal.ReadIntPtr(pobjRef0.Handle);
      Marshal.FreeHGlobal(pobjRef0.Handle);
      reference = (tmp == IntPtr.Zero) ? null : new CMpegHevcDataReference(tmp, true);
      CMpegHevcDataReference.AutoUpcast (ref reference);
    }
  }

  /// <summary>
  /// format and config are forwarded as given; a null config becomes a zero handle through getCPtr.
  /// </summary>
  public static Result Create(uint format, CMpeg4HevcDecoderConfiguration config, CByteArray buffer, out CMpegHevcDataReference reference) {
    HandleRef pobjRef0 = new HandleRef(null, Marshal.AllocHGlobal(IntPtr.Size));
    Marshal.WriteIntPtr(pobjRef0.Handle, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpegHevcDataReference_Create__SWIG_2(format, CMpeg4HevcDecoderConfiguration.getCPtr(config), CByteArray.getCPtr(buffer), pobjRef0), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr tmp = Marshal.ReadIntPtr(pobjRef0.Handle);
      Marshal.FreeHGlobal(pobjRef0.Handle);
      reference = (tmp == IntPtr.Zero) ? null : new CMpegHevcDataReference(tmp, true);
      CMpegHevcDataReference.AutoUpcast (ref reference);
    }
  }

  public static Result Create(uint format, CMpeg4HevcDecoderConfiguration config, CByteArray buffer, int length, out CMpegHevcDataReference reference) {
    HandleRef pobjRef0 = new HandleRef(null, Marshal.AllocHGlobal(IntPtr.Size));
    Marshal.WriteIntPtr(pobjRef0.Handle, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpegHevcDataReference_Create__SWIG_3(format, CMpeg4HevcDecoderConfiguration.getCPtr(config), CByteArray.getCPtr(buffer), length, pobjRef0), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr tmp = Marshal.ReadIntPtr(pobjRef0.Handle);
      Marshal.FreeHGlobal(pobjRef0.Handle);
      reference = (tmp == IntPtr.Zero) ? null : new CMpegHevcDataReference(tmp, true);
      CMpegHevcDataReference.AutoUpcast (ref reference);
    }
  }

  /// <summary>
  /// Returns null when the native call yields a zero pointer; a non-zero pointer gets an owning
  /// wrapper before the pending-exception check runs.
  /// </summary>
  public new static CMpegHevcDataReference Create(CByteArray buffer) {
    IntPtr cPtr = ModulePINVOKE.CMpegHevcDataReference_Create__SWIG_4(CByteArray.getCPtr(buffer));
    CMpegHevcDataReference ret = (cPtr == IntPtr.Zero) ? null : new CMpegHevcDataReference(cPtr, true);
    CMpegHevcDataReference.AutoUpcast (ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static CMpegHevcDataReference Create(CByteArray buffer, int length) {
    IntPtr cPtr = ModulePINVOKE.CMpegHevcDataReference_Create__SWIG_5(CByteArray.getCPtr(buffer), length);
    CMpegHevcDataReference ret = (cPtr == IntPtr.Zero) ? null : new CMpegHevcDataReference(cPtr, true);
    CMpegHevcDataReference.AutoUpcast (ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CMpegHevcDataReference Create(uint format, CMpeg4HevcDecoderConfiguration config, CByteArray buffer) {
    IntPtr cPtr = ModulePINVOKE.CMpegHevcDataReference_Create__SWIG_6(format, CMpeg4HevcDecoderConfiguration.getCPtr(config), CByteArray.getCPtr(buffer));
    CMpegHevcDataReference ret = (cPtr == IntPtr.Zero) ? null : new CMpegHevcDataReference(cPtr, true);
    CMpegHevcDataReference.AutoUpcast (ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CMpegHevcDataReference Create(uint format, CMpeg4HevcDecoderConfiguration config, CByteArray buffer, int length) {
    IntPtr cPtr = ModulePINVOKE.CMpegHevcDataReference_Create__SWIG_7(format, CMpeg4HevcDecoderConfiguration.getCPtr(config), CByteArray.getCPtr(buffer), length);
    CMpegHevcDataReference ret = (cPtr == IntPtr.Zero) ? null : new CMpegHevcDataReference(cPtr, true);
    CMpegHevcDataReference.AutoUpcast (ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native object is built first and wrapped as owner through the pointer constructor; the
  /// pending-exception check only runs after that.
  /// </summary>
  public CMpegHevcDataReference(CMpegHevcAccessUnit access_unit) : this(ModulePINVOKE.new_CMpegHevcDataReference(CMpegHevcAccessUnit.getCPtr(access_unit)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each call wraps the returned pointer in a new owning CMpegHevcAccessUnit, so repeated calls
  /// give separate managed objects.
  /// </summary>
  public CMpegHevcAccessUnit GetAccessUnit() {
    IntPtr cPtr = ModulePINVOKE.CMpegHevcDataReference_GetAccessUnit(swigCPtr);
    CMpegHevcAccessUnit ret = (cPtr == IntPtr.Zero) ? null : new CMpegHevcAccessUnit(cPtr, true);
    CMpegHevcAccessUnit.AutoUpcast (ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base length with the value the native object reports for this type.
  /// </summary>
  public override int GetLength() {
    int ret = ModulePINVOKE.CMpegHevcDataReference_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes this reference out as a new CMemoryDataReference through the same zeroed unmanaged slot
  /// and finally-block handling as the Result-returning Create overloads.
  /// </summary>
  public Result ToDataReference(uint format, CMpeg4HevcDecoderConfiguration config, out CMemoryDataReference reference) {
    HandleRef pobjRef0 = new HandleRef(null, Marshal.AllocHGlobal(IntPtr.Size));
    Marshal.WriteIntPtr(pobjRef0.Handle, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpegHevcDataReference_ToDataReference__SWIG_0(swigCPtr, format, CMpeg4HevcDecoderConfiguration.getCPtr(config), pobjRef0), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr tmp = Marshal.ReadIntPtr(pobjRef0.Handle);
      Marshal.FreeHGlobal(pobjRef0.Handle);
      reference = (tmp == IntPtr.Zero) ? null : new CMemoryDataReference(tmp, true);
      if (reference != null) CMemoryDataReference.AutoUpcast (ref reference);
    }
  }

  /// <summary>
  /// nal_units is passed to the native call as a single byte, unchanged.
  /// </summary>
  public Result ToDataReference(uint format, CMpeg4HevcDecoderConfiguration config, byte nal_units, out CMemoryDataReference reference) {
    HandleRef pobjRef0 = new HandleRef(null, Marshal.AllocHGlobal(IntPtr.Size));
    Marshal.WriteIntPtr(pobjRef0.Handle, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpegHevcDataReference_ToDataReference__SWIG_1(swigCPtr, format, CMpeg4HevcDecoderConfiguration.getCPtr(config), nal_units, pobjRef0), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr tmp = Marshal.ReadIntPtr(pobjRef0.Handle);
      Marshal.FreeHGlobal(pobjRef0.Handle);
      reference = (tmp == IntPtr.Zero) ? null : new CMemoryDataReference(tmp, true);
      if (reference != null) CMemoryDataReference.AutoUpcast (ref reference);
    }
  }

  /// <summary>
  /// Read once from the native side when the class is first initialised.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CMpegHevcDataReference_Type_get();
}

}
