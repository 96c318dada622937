/*
 * Wraps native MPEG-2 program stream properties, a stream identifier and a substream identifier,
 * as a media properties extension. The two-byte constructor creates a native object that this
 * wrapper owns. Getters and setters forward to ModulePINVOKE and rethrow any pending native
 * exception, and the setters return a Result. GetProperties passes a CProperties handle to native
 * code.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CMpeg2ProgramStreamProperties : CMediaPropertiesExtension {
  /// <summary>
  /// Native pointer typed as this class, while the base class holds its upcast form.
  /// </summary>
  private HandleRef swigCPtr;

  public CMpeg2ProgramStreamProperties(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2ProgramStreamProperties_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2ProgramStreamProperties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes the native object only when owned, clearing ownership first so repeated Dispose calls
  /// do not delete twice.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2ProgramStreamProperties(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The wrapper owns the new native object; a pending native error is thrown only after the base
  /// construction has run.
  /// </summary>
  public CMpeg2ProgramStreamProperties(byte stream_id, byte substream_id) : this(ModulePINVOKE.new_CMpeg2ProgramStreamProperties(stream_id, substream_id), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetStreamIdentifier() {
    byte returnValue = ModulePINVOKE.CMpeg2ProgramStreamProperties_GetStreamIdentifier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return returnValue;
  }

  public Result SetStreamIdentifier(byte value) {
    Result returnValue = new Result(ModulePINVOKE.CMpeg2ProgramStreamProperties_SetStreamIdentifier(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return returnValue;
  }

  public byte GetSubstreamIdentifier() {
    byte returnValue = ModulePINVOKE.CMpeg2ProgramStreamProperties_GetSubstreamIdentifier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return returnValue;
  }

  public Result SetSubstreamIdentifier(byte value) {
    Result returnValue = new Result(ModulePINVOKE.CMpeg2ProgramStreamProperties_SetSubstreamIdentifier(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return returnValue;
  }

  /// <summary>
  /// Returns nothing; any outcome lands in the CProperties given, or in a thrown pending exception.
  /// </summary>
  public override void GetProperties(CProperties properties) {
    ModulePINVOKE.CMpeg2ProgramStreamProperties_GetProperties(swigCPtr, CProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read from native code once, at class initialization.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CMpeg2ProgramStreamProperties_Type_get();
}

}
