/*
 * Wraps a native MPEG-2 maximum bitrate descriptor, exposing its tag and length and getting or
 * setting the maximum bit rate as an int. It also reads or writes the descriptor through native
 * binary reader and writer handles. Each method passes the typed native pointer to a ModulePINVOKE
 * function, then rethrows any exception the native side left pending. Ownership of the native
 * object follows the constructor's cMemoryOwn flag, and Dispose deletes it only when owned.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2MaximumBitrateDescriptor : CMpeg2ProgramDescriptor {
  private new HandleRef swigCPtr;
  
  /// <summary>
  /// The upcast pointer goes to the base class while this class keeps the original, so calls made
  /// here use a pointer of this exact type.
  /// </summary>
  public CMpeg2MaximumBitrateDescriptor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2MaximumBitrateDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2MaximumBitrateDescriptor obj) {
    // Null gives a zero handle, which the native call receives as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // The ownership flag is cleared before the delete and the handle zeroed after it, so a
      // second Dispose deletes nothing.
      if ((swigCPtr.Handle != IntPtr.Zero) && swigCMemOwn) {
        swigCMemOwn = false;
        ModulePINVOKE.delete_CMpeg2MaximumBitrateDescriptor(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2MaximumBitrateDescriptor dibObject) {
  }


  /// <summary>Performs an unchecked cast from CObject to CMpeg2MaximumBitrateDescriptor. It is the responsibility of the caller to only use this method for objects which are of type CMpeg2MaximumBitrateDescriptor or types which derive from CMpeg2MaximumBitrateDescriptor.</summary>
  /// <param name="dibObject">The specified object.</param>
  /// <returns> An object of type CMpeg2MaximumBitrateDescriptor, or null if the parameter was null.</returns>
  public static CMpeg2MaximumBitrateDescriptor Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    // Acquire is called on dibObject before its handle is wrapped by a new owning wrapper; no type
    // check is done.
    dibObject.Acquire();
    var var = new CMpeg2MaximumBitrateDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref var);
    return var;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  public CMpeg2MaximumBitrateDescriptor() : this(ModulePINVOKE.new_CMpeg2MaximumBitrateDescriptor(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override byte GetDescriptorTag() {
    byte ret = ModulePINVOKE.CMpeg2MaximumBitrateDescriptor_GetDescriptorTag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override byte GetDescriptorLength() {
    byte ret = ModulePINVOKE.CMpeg2MaximumBitrateDescriptor_GetDescriptorLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetMaximumBitRate() {
    int ret = ModulePINVOKE.CMpeg2MaximumBitrateDescriptor_GetMaximumBitRate(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native result is wrapped with ownership. Only a pending native exception is thrown, so
  /// inspect the Result to learn whether the new value was accepted.
  /// </summary>
  public Result SetMaximumBitRate(int value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2MaximumBitrateDescriptor_SetMaximumBitRate(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg2MaximumBitrateDescriptor_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2MaximumBitrateDescriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Descriptor tag constant, read from the native library once when the type is initialised.
  /// </summary>
  public readonly static byte Tag = ModulePINVOKE.CMpeg2MaximumBitrateDescriptor_Tag_get();
}

}
