/*
 * Wraps a native IBP descriptor so managed code can read its tag, length, closed-GOP and
 * identical-GOP flags and maximum GOP size, set the maximum GOP length, and read or write it
 * through native binary reader and writer handles. Each method passes the held native pointer to a
 * ModulePINVOKE entry point. It then checks ModulePINVOKE.SWIGPendingException and rethrows any
 * error the native side left pending during that call. Whether a wrapper owns its native object,
 * and so deletes it on Dispose, is set by the constructor's cMemoryOwn flag.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2IbpDescriptor : CMpeg2ProgramDescriptor {
  /// <summary>
  /// Hides the base class's pointer with one typed to this class. The base receives the pointer as
  /// converted by the upcast call, so calls made here use the pointer of this exact type.
  /// </summary>
  private new HandleRef swigCPtr;
  
  public CMpeg2IbpDescriptor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2IbpDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2IbpDescriptor obj) {
    // A null wrapper maps to a zero handle, so the native call is handed a null pointer instead of
    // failing on a null reference here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // The ownership flag is cleared before the delete and the handle is zeroed after it. A
      // second Dispose, or one on a borrowed wrapper, therefore deletes nothing, and the lock
      // keeps two threads from deleting the same object.
      if ((swigCPtr.Handle != IntPtr.Zero) && swigCMemOwn) {
        swigCMemOwn = false;
        ModulePINVOKE.delete_CMpeg2IbpDescriptor(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2IbpDescriptor dibObject) {
  }


  /// <summary>Performs an unchecked cast from CObject to CMpeg2IbpDescriptor. It is the responsibility of the caller to only use this method for objects which are of type CMpeg2IbpDescriptor or types which derive from CMpeg2IbpDescriptor.</summary>
  /// <param name="dibObject">The specified object.</param>
  /// <returns> An object of type CMpeg2IbpDescriptor, or null if the parameter was null.</returns>
  public static CMpeg2IbpDescriptor Upcast(CObject dibObject) {
    // No type check is made: Acquire is called on dibObject, then its native handle is wrapped as
    // this type with ownership set.
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    var var = new CMpeg2IbpDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref var);
    return var;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  public CMpeg2IbpDescriptor() : this(ModulePINVOKE.new_CMpeg2IbpDescriptor(), true) {
    // A native error raised during construction is held as pending, and this check rethrows it as
    // a managed exception.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override byte GetDescriptorTag() {
    byte ret = ModulePINVOKE.CMpeg2IbpDescriptor_GetDescriptorTag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override byte GetDescriptorLength() {
    byte ret = ModulePINVOKE.CMpeg2IbpDescriptor_GetDescriptorLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetClosedGop() {
    bool ret = ModulePINVOKE.CMpeg2IbpDescriptor_GetClosedGop(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetIdenticalGop() {
    bool ret = ModulePINVOKE.CMpeg2IbpDescriptor_GetIdenticalGop(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetMaximumGopSize() {
    ushort ret = ModulePINVOKE.CMpeg2IbpDescriptor_GetMaximumGopSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetMaxGopLength(ushort value) {
    // The native result is wrapped with ownership. Only a pending native exception is thrown, so
    // inspect the Result to see whether the value was accepted.
    Result ret = new Result(ModulePINVOKE.CMpeg2IbpDescriptor_SetMaxGopLength(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg2IbpDescriptor_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2IbpDescriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from the native library when the type is initialised, so comparisons use the native
  /// constant.
  /// </summary>
  public readonly static byte Tag = ModulePINVOKE.CMpeg2IbpDescriptor_Tag_get();
}

}
