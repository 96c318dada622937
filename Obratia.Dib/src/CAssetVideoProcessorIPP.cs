/*
 * Wraps a native video processor object in a managed class. Create asks the native side for a new
 * instance and returns an owning wrapper. Disposal deletes the native object only while this
 * wrapper still owns it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CAssetVideoProcessorIPP : CAssetVideoProcessor {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer converted by CAssetVideoProcessorIPP_SWIGUpcast, while
  /// this class keeps the unconverted pointer for its own native calls.
  /// </summary>
  public CAssetVideoProcessorIPP(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAssetVideoProcessorIPP_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAssetVideoProcessorIPP obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clearing swigCMemOwn before the delete call means a second Dispose only resets the handle and
  /// never deletes twice. The base class is disposed even when this handle is already zero.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAssetVideoProcessorIPP(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CAssetVideoProcessorIPP dibObject) {
  }
public static new CAssetVideoProcessorIPP Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CAssetVideoProcessorIPP downcastObject = new CAssetVideoProcessorIPP(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref downcastObject);
    return downcastObject;
  }
  public new object DebugProperties {
    get { return Module.DebugProperties.Create(this); }
  }

  public static CAssetVideoProcessorIPP Create() {
    IntPtr cPtr = ModulePINVOKE.CAssetVideoProcessorIPP_Create();
    // A zero pointer from the native side becomes null rather than a wrapper around nothing. Any
    // pending native exception is checked only after the wrapper is built.
    CAssetVideoProcessorIPP ret = (cPtr == IntPtr.Zero) ? null : new CAssetVideoProcessorIPP(cPtr, true);
AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
