/*
 * Wraps a native HEVC decoder-specific properties object in a managed class that holds a handle to
 * it and forwards each call through ModulePINVOKE. Instances come from the constructor taking a
 * decoder configuration, from the two static Create factories (byte buffer or access unit), or
 * from Upcast of an existing CObject. After each native call the wrapper checks for an exception
 * recorded on the native side and rethrows it in managed code. Out-parameters travel through a
 * small unmanaged slot that native code fills, after which a new owning wrapper is built around
 * the written pointer.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;
public class CMpeg4HevcProperties : CDecoderSpecificProperties {
  /// <summary>
  /// Pointer to the native object as this derived type; the base class keeps its own upcast copy.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// The base receives the pointer converted by the upcast call, while this class keeps the
  /// original; cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  public CMpeg4HevcProperties(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg4HevcProperties_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so native calls receive a null pointer rather than
  /// failing in managed code.
  /// </summary>
  public static HandleRef getCPtr(CMpeg4HevcProperties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clearing swigCMemOwn before the delete call and then zeroing the handle means a second Dispose
  /// skips the delete; base.Dispose runs every time.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4HevcProperties(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The body is empty, so callers' references are left unchanged.
  /// </summary>
  public static void AutoUpcast(ref CMpeg4HevcProperties dibObject) {
  }

  public static CMpeg4HevcProperties Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    // Acquire runs on the source object before a second owning wrapper is built over the same
    // native interface pointer.
    dibObject.Acquire();
    CMpeg4HevcProperties Result = new CMpeg4HevcProperties(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref Result);
    return Result;
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }
  public static Result Create(CByteArray buffer, out CMpeg4HevcProperties properties) {
    // Eight bytes hold one pointer; writing zero first means that if native code writes nothing,
    // the finally block yields a null out-parameter.
    IntPtr ptr_properties = Marshal.AllocHGlobal(8);
    HandleRef ptr_properties_ref = new HandleRef(ptr_properties, ptr_properties);
    Marshal.WriteIntPtr(ptr_properties, IntPtr.Zero);
    try {
      Result result = new Result(ModulePINVOKE.CMpeg4HevcProperties_Create__SWIG_0(CByteArray.getCPtr(buffer), ptr_properties_ref), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return result;
    } finally {
      // The finally block runs even when a pending exception is thrown, so the slot is always
      // freed and properties is always assigned, possibly non-null alongside the exception.
      IntPtr pointer_properties = Marshal.ReadIntPtr(ptr_properties);
      Marshal.FreeHGlobal(ptr_properties);
      if (pointer_properties == IntPtr.Zero) {
        properties = null;
      } else {
        properties = new CMpeg4HevcProperties(pointer_properties, true);
        AutoUpcast(ref properties);
      }
    }
  }

  /// <summary>
  /// Same slot pattern as the buffer overload, but the properties are built from an access unit.
  /// </summary>
  public static Result Create(CMpegHevcAccessUnit access_unit, out CMpeg4HevcProperties properties) {
    IntPtr ptr_properties = Marshal.AllocHGlobal(8);
    HandleRef ptr_properties_ref = new HandleRef(ptr_properties, ptr_properties);
    Marshal.WriteIntPtr(ptr_properties, IntPtr.Zero);
    try {
      Result result = new Result(ModulePINVOKE.CMpeg4HevcProperties_Create__SWIG_1(CMpegHevcAccessUnit.getCPtr(access_unit), ptr_properties_ref), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return result;
    } finally {
      IntPtr pointer_properties = Marshal.ReadIntPtr(ptr_properties);
      Marshal.FreeHGlobal(ptr_properties);
      if (pointer_properties == IntPtr.Zero) {
        properties = null;
      } else {
        properties = new CMpeg4HevcProperties(pointer_properties, true);
        AutoUpcast(ref properties);
      }
    }
  }

  public CMpeg4HevcProperties(CMpeg4HevcDecoderConfiguration config) : this(ModulePINVOKE.new_CMpeg4HevcProperties(CMpeg4HevcDecoderConfiguration.getCPtr(config)), true) {
    // The native constructor may record an exception; it is rethrown here after the wrapper
    // already owns any returned pointer.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg4HevcDecoderConfiguration GetDecoderConfiguration() {
    IntPtr cPtr = ModulePINVOKE.CMpeg4HevcProperties_GetDecoderConfiguration(swigCPtr);
    // A zero pointer becomes null; otherwise the caller gets an owning wrapper.
    CMpeg4HevcDecoderConfiguration ret = (cPtr == IntPtr.Zero) ? null : new CMpeg4HevcDecoderConfiguration(cPtr, true);
    CMpeg4HevcDecoderConfiguration.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddDecoderConfiguration(CMpegHevcAccessUnit access_unit) {
    Result ret = new Result(ModulePINVOKE.CMpeg4HevcProperties_AddDecoderConfiguration(swigCPtr, CMpegHevcAccessUnit.getCPtr(access_unit)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetStorageOrder() {
    int ret = ModulePINVOKE.CMpeg4HevcProperties_GetStorageOrder(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetStorageOrder(int value) {
    ModulePINVOKE.CMpeg4HevcProperties_SetStorageOrder(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override Result GetDecoderSpecificInfo(out CByteArray buffer) {
    // Same zeroed-slot pattern as Create; a non-null CByteArray returned here is owned by the
    // caller.
    IntPtr ptr_buffer = Marshal.AllocHGlobal(8);
    HandleRef ptr_buffer_ref = new HandleRef(ptr_buffer, ptr_buffer);
    Marshal.WriteIntPtr(ptr_buffer, IntPtr.Zero);
    try {
      Result result = new Result(ModulePINVOKE.CMpeg4HevcProperties_GetDecoderSpecificInfo(swigCPtr, ptr_buffer_ref), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return result;
    } finally {
      IntPtr pointer_buffer = Marshal.ReadIntPtr(ptr_buffer);
      Marshal.FreeHGlobal(ptr_buffer);
      if (pointer_buffer == IntPtr.Zero) {
        buffer = null;
      } else {
        buffer = new CByteArray(pointer_buffer, true);
        CByteArray.AutoUpcast(ref buffer);
      }
    }
  }

  public override void GetProperties(CProperties properties) {
    ModulePINVOKE.CMpeg4HevcProperties_GetProperties(swigCPtr, CProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read once from native code when the class is initialized.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMpeg4HevcProperties_Type_get();
}
}
