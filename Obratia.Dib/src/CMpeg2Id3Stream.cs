namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native ID3 metadata stream. Native errors left pending are rethrown as exceptions after
/// each call.
/// </summary>
public class CMpeg2Id3Stream : CMpeg2MetadataStream {
  private new HandleRef swigCPtr;
  
  public CMpeg2Id3Stream(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2Id3Stream_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2Id3Stream obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if ((swigCPtr.Handle != IntPtr.Zero) && swigCMemOwn) {
        swigCMemOwn = false;
        ModulePINVOKE.delete_CMpeg2Id3Stream(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2Id3Stream dibObject) {
  }


  /// <summary>Performs an unchecked cast from CObject to CMpeg2Id3Stream. It is the responsibility of the caller to only use this method for objects which are of type CMpeg2Id3Stream or types which derive from CMpeg2Id3Stream.</summary>
  /// <param name="dibObject">The specified object.</param>
  /// <returns> An object of type CMpeg2Id3Stream, or null if the parameter was null.</returns>
  public static CMpeg2Id3Stream Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    var var = new CMpeg2Id3Stream(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref var);
    return var;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// container_type is passed to the native constructor unchanged and not checked here.
  /// </summary>
  public CMpeg2Id3Stream(uint container_type) : this(ModulePINVOKE.new_CMpeg2Id3Stream(container_type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This has no return value, so a failure can only surface as a pending native exception.
  /// </summary>
  public override void ClearPayload() {
    ModulePINVOKE.CMpeg2Id3Stream_ClearPayload(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This is read once from the native library when the type initialises.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMpeg2Id3Stream_Type_get();
}

}
