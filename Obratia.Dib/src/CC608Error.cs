/*
 * Wraps a native error record built from a frame number, channel, row, column and error type; the
 * getters read those values back through ModulePINVOKE. It builds on CClosedCaptionError, which
 * holds the base-class view of the same native object.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CC608Error : CClosedCaptionError {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by CC608Error_SWIGUpcast, while this class keeps the
  /// unconverted pointer for its own native calls.
  /// </summary>
  public CC608Error(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CC608Error_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CC608Error obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The inherited ownership flag is cleared before base.Dispose runs, so the base sees the
          // object as already unowned.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CC608Error(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CC608Error dibObject) {
  }

  public static CC608Error Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }

    // Acquire on the source comes before a second wrapper owning the same native object is
    // created; null input returns null.
    dibObject.Acquire();
    CC608Error ret = new CC608Error(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);

    return ret;
  }

    public object DebugProperties {
      get {
        return Module.DebugProperties.Create(this);
      }
    }

  public CC608Error(long frame, int channel, int row, int column, int errorType) : this(ModulePINVOKE.new_CC608Error(frame, channel, row, column, errorType), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public long GetFrame() {
    long ret = ModulePINVOKE.CC608Error_GetFrame(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetChannel() {
    int ret = ModulePINVOKE.CC608Error_GetChannel(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetRow() {
    int ret = ModulePINVOKE.CC608Error_GetRow(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetColumn() {
    int ret = ModulePINVOKE.CC608Error_GetColumn(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills the supplied CProperties through the native call and returns the native Result, wrapped
  /// as owned.
  /// </summary>
  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CC608Error_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both values are fetched from the native side once, when the class is first initialized.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CC608Error_Type_get();

  public static readonly int Overwrite = ModulePINVOKE.CC608Error_Overwrite_get();

}

}
