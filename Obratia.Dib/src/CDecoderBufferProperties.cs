/*
 * Wraps a native decoder-specific properties object that is built from a byte buffer and gives
 * that buffer back. The constructor passes an upcast pointer to the base class and keeps its own
 * pointer for its own calls. Dispose deletes through the derived pointer first and then lets the
 * base clear its handle. GetDecoderSpecificInfo returns its buffer through an unmanaged out slot.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <remarks>The CDecoderBufferProperties class.</remarks>
public class CDecoderBufferProperties : CDecoderSpecificProperties {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the upcast pointer, while swigCPtr keeps the derived pointer used by
  /// this class's native calls.
  /// </summary>
  public CDecoderBufferProperties(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CDecoderBufferProperties_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CDecoderBufferProperties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The ownership flag is shared with the base class: clearing it here means the base Dispose sees
  /// false and skips its own delete, so the object is deleted only once, through the derived
  /// delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CDecoderBufferProperties(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CDecoderBufferProperties dibObject) {}

  /// <exclude />
  public static CDecoderBufferProperties Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }

    dibObject.Acquire();
    CDecoderBufferProperties result = new CDecoderBufferProperties(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  public object DebugProperties {
    get { return Module.DebugProperties.Create(this); }
  }

  /// <param name="buffer">Input parameter.</param>
  public CDecoderBufferProperties(CByteArray buffer) : this(ModulePINVOKE.new_CDecoderBufferProperties(CByteArray.getCPtr(buffer)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <returns>The requested value.</returns>
  public CByteArray GetDecoderBuffer() {
    IntPtr cPtr = ModulePINVOKE.CDecoderBufferProperties_GetDecoderBuffer(swigCPtr);
    // A zero pointer gives null; otherwise the caller owns the returned CByteArray.
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <param name="buffer">Output parameter.</param>
  public override Result GetDecoderSpecificInfo(out CByteArray buffer) {
    // One pointer-sized unmanaged slot is allocated and set to zero, so if the native call never
    // writes to it, the result reads as null.
    System.IntPtr swig_ptrTo_buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(typeof(System.IntPtr)));
    global::System.Runtime.InteropServices.HandleRef swig_ptrTo_buffer_handle = new global::System.Runtime.InteropServices.HandleRef(swig_ptrTo_buffer, swig_ptrTo_buffer);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(swig_ptrTo_buffer, System.IntPtr.Zero); 
    try {
      Result ret = new Result(ModulePINVOKE.CDecoderBufferProperties_GetDecoderSpecificInfo(swigCPtr, swig_ptrTo_buffer_handle), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // Runs in finally, so the slot is freed and buffer is assigned even when a pending exception
      // is rethrown.
      System.IntPtr cPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(swig_ptrTo_buffer);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(swig_ptrTo_buffer);
      buffer = (cPtr == System.IntPtr.Zero) ? null : new CByteArray(cPtr, true);
      if (buffer != null) CByteArray.AutoUpcast(ref buffer);
    }
  }

  /// <summary>
  /// Read once when the type is initialized; it is the value that IsType and GetCObjectType checks
  /// compare against.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CDecoderBufferProperties_Type_get();
}

}
