/*
 * Wraps a native analysis element that holds a set of channel-pair analyses. Pairs are added one
 * at a time and read back through an enumerator. As an analysis element, it overrides the length,
 * binary read and write, and property-reporting members. Each of these forwards to native code and
 * rethrows any pending native exception. The parameterless constructor creates a new native object
 * and owns it; the pointer constructor wraps an existing one with whatever ownership the caller
 * states.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CDolbyEAnalysis : CAnalysisElement {
  private HandleRef swigCPtr;

  public CDolbyEAnalysis(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CDolbyEAnalysis_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CDolbyEAnalysis obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Follows the same pattern as the stream wrappers. Under a lock, the inherited ownership flag is
  /// cleared before the delete so CAnalysisElement does not delete again, then disposal continues
  /// in the base.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CDolbyEAnalysis(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public new static void AutoUpcast(ref CDolbyEAnalysis dibObject) {
  }

  /// <summary>
  /// The source is acquired first because the new wrapper takes ownership of the same native
  /// interface pointer.
  /// </summary>
  public new static CDolbyEAnalysis Upcast( CObject dibObject ) {
    if( dibObject == null )
      return null;
    dibObject.Acquire();
    CDolbyEAnalysis dibUpcastObject = new CDolbyEAnalysis(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref dibUpcastObject);
    return dibUpcastObject;
  }

  public object DebugProperties { get { return Obratia.Dib.Module.DebugProperties.Create( this ); } }
  public static readonly uint Type = ModulePINVOKE.CDolbyEAnalysis_Type_get();
  /// <summary>
  /// Creates the native object through new_CDolbyEAnalysis and owns it. A pending native exception
  /// is rethrown after the pointer has already been wrapped.
  /// </summary>
  public CDolbyEAnalysis() : this(ModulePINVOKE.new_CDolbyEAnalysis(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns an owning enumerator, or null when native code returns a zero pointer. Unlike the
  /// other accessors, no AutoUpcast step follows.
  /// </summary>
  public CDolbyEChannelPairAnalysisEnumerator GetChannelPairs() {
    IntPtr cPtr = ModulePINVOKE.CDolbyEAnalysis_GetChannelPairs(swigCPtr);
    CDolbyEChannelPairAnalysisEnumerator ret = (cPtr == System.IntPtr.Zero) ? null : new CDolbyEChannelPairAnalysisEnumerator(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The pair is passed by its native pointer. A null pair reaches native code as a zero handle.
  /// </summary>
  public void AddChannelPair(CDolbyEChannelPairAnalysis channelPair) {
    ModulePINVOKE.CDolbyEAnalysis_AddChannelPair(swigCPtr, CDolbyEChannelPairAnalysis.getCPtr(channelPair));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CDolbyEAnalysis_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The reader is passed as its native pointer together with the given length. Success or failure
  /// comes back as an owning Result.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CDolbyEAnalysis_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The writer is passed as its native pointer, and the outcome is returned as an owning Result.
  /// </summary>
  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CDolbyEAnalysis_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native code fills the caller's properties object. Only the outcome is returned.
  /// </summary>
  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CDolbyEAnalysis_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
