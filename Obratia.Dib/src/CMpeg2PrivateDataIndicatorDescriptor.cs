/*
 * Wraps a native private data indicator descriptor, one kind of program descriptor, exposing its
 * tag, length and indicator value to managed code. Each method hands the stored handle to a
 * ModulePINVOKE function, rethrows any pending native exception, and returns the native value; the
 * Result-returning calls wrap the native result with ownership. Two constructors create a new
 * owned native object, either empty or with a given indicator, while the pointer constructor and
 * Upcast adopt an existing one. Dispose deletes the native object only when this wrapper owns it,
 * then lets the base class finish.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CMpeg2PrivateDataIndicatorDescriptor : CMpeg2ProgramDescriptor {
  /// <summary>
  /// The original pointer for this class's own native calls; the base class holds the pointer
  /// converted to its type.
  /// </summary>
  private new HandleRef swigCPtr;

  /// <summary>
  /// The conversion lets the base class operate on the same native object through its own type.
  /// </summary>
  public CMpeg2PrivateDataIndicatorDescriptor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2PrivateDataIndicatorDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2PrivateDataIndicatorDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock keeps two threads from both seeing a nonzero handle and deleting twice.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // The flag is inherited, so clearing it here also stops base.Dispose from deleting the
        // object a second time.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2PrivateDataIndicatorDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2PrivateDataIndicatorDescriptor dibObject) {
  }

  public static new CMpeg2PrivateDataIndicatorDescriptor Upcast(CObject dibObject) {
    if (dibObject == null) return null;

    // The native reference count goes up before the owning wrapper is created, since both the
    // caller and this wrapper now refer to the object.
    dibObject.Acquire();
    CMpeg2PrivateDataIndicatorDescriptor dibDerefObject = new CMpeg2PrivateDataIndicatorDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref dibDerefObject);
    return dibDerefObject;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Creates an owned native descriptor with no indicator given; the pending check runs only once
  /// the wrapper exists.
  /// </summary>
  public CMpeg2PrivateDataIndicatorDescriptor() : this(ModulePINVOKE.new_CMpeg2PrivateDataIndicatorDescriptor__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same as the empty constructor, but the native side receives the indicator value at creation.
  /// </summary>
  public CMpeg2PrivateDataIndicatorDescriptor(uint private_data_indicator) : this(ModulePINVOKE.new_CMpeg2PrivateDataIndicatorDescriptor__SWIG_1(private_data_indicator), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override byte GetDescriptorTag() {
    byte vRet = ModulePINVOKE.CMpeg2PrivateDataIndicatorDescriptor_GetDescriptorTag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return vRet;
  }

  public override byte GetDescriptorLength() {
    byte vRet = ModulePINVOKE.CMpeg2PrivateDataIndicatorDescriptor_GetDescriptorLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return vRet;
  }

  public uint GetPrivateDataIndicator() {
    uint vRet = ModulePINVOKE.CMpeg2PrivateDataIndicatorDescriptor_GetPrivateDataIndicator(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return vRet;
  }

  public Result SetPrivateDataIndicator(uint indicator) {
    // Returns the native Result for the update; the new value is read back through
    // GetPrivateDataIndicator.
    Result vRet = new Result(ModulePINVOKE.CMpeg2PrivateDataIndicatorDescriptor_SetPrivateDataIndicator(swigCPtr, indicator), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return vRet;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    // The reader is passed by its native handle, and the Result takes ownership of what native
    // code returns.
    Result vRet = new Result(ModulePINVOKE.CMpeg2PrivateDataIndicatorDescriptor_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return vRet;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result vRet = new Result(ModulePINVOKE.CMpeg2PrivateDataIndicatorDescriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return vRet;
  }

  /// <summary>
  /// Fetched once from native code at class initialization; instances report their own tag through
  /// GetDescriptorTag.
  /// </summary>
  public static readonly byte Tag = ModulePINVOKE.CMpeg2PrivateDataIndicatorDescriptor_Tag_get();
}

}
