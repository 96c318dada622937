/*
 * Wraps a native performance counter in a managed subclass of CPerformanceCounter. The base class
 * gets the upcast pointer, and this class keeps its own handle to the original pointer for its
 * native calls. GetNextSample fetches the next sample from the native side and returns it as a
 * CVariant.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CAjaPerformanceCounter : CPerformanceCounter {
  private HandleRef swigCPtr;

  /// <summary>
  /// The pointer is converted by the native upcast before it reaches the base constructor, and only
  /// then is the unconverted pointer stored here.
  /// </summary>
  public CAjaPerformanceCounter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAjaPerformanceCounter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAjaPerformanceCounter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override CVariant GetNextSample() {
    IntPtr cPtr = ModulePINVOKE.CAjaPerformanceCounter_GetNextSample(swigCPtr);
    // A zero pointer from the native call becomes null. Otherwise the new CVariant owns the native
    // value it wraps.
    CVariant ret = (cPtr == IntPtr.Zero) ? null : new CVariant(cPtr, true);
    CVariant.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
