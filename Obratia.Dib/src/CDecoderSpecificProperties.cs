/*
 * Wraps the native base type for decoder-specific media properties, adding a type check and two
 * ways of getting the decoder-specific info buffer. It sits between CMediaPropertiesExtension and
 * subclasses such as CDecoderBufferProperties, which override the out-parameter form. The
 * constructor gives the base class an upcast pointer and keeps its own pointer. Dispose deletes
 * through that pointer and then chains to the base.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <remarks>The CDecoderSpecificProperties class.</remarks>
public class CDecoderSpecificProperties : CMediaPropertiesExtension {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the upcast pointer; swigCPtr keeps this type's own pointer for the
  /// calls below.
  /// </summary>
  public CDecoderSpecificProperties(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CDecoderSpecificProperties_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CDecoderSpecificProperties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clearing the shared ownership flag before base.Dispose stops the base class from deleting the
  /// same object a second time.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CDecoderSpecificProperties(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CDecoderSpecificProperties dibObject) {}

  /// <exclude />
  public static CDecoderSpecificProperties Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }

    dibObject.Acquire();
    // Owning wrapper over the interface pointer, balanced by the Acquire just above.
    CDecoderSpecificProperties result = new CDecoderSpecificProperties(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  public object DebugProperties {
    get { return Module.DebugProperties.Create(this); }
  }

  /// <param name="type">Input parameter.</param>
  /// <returns>The Boolean response.</returns>
  public override bool IsType(uint type) {
    // Overrides the base check, so a call through a base-class reference still asks the native
    // side through this type's pointer.
    bool ret = ModulePINVOKE.CDecoderSpecificProperties_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <param name="buffer">Output parameter.</param>
  public virtual Result GetDecoderSpecificInfo(out CByteArray buffer) {
    // The native call writes the buffer pointer into this zeroed slot; if nothing is written,
    // buffer comes back null.
    System.IntPtr swig_ptrTo_buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(typeof(System.IntPtr)));
    global::System.Runtime.InteropServices.HandleRef swig_ptrTo_buffer_handle = new global::System.Runtime.InteropServices.HandleRef(swig_ptrTo_buffer, swig_ptrTo_buffer);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(swig_ptrTo_buffer, System.IntPtr.Zero); 
    try {
      Result ret = new Result(ModulePINVOKE.CDecoderSpecificProperties_GetDecoderSpecificInfo__SWIG_0(swigCPtr, swig_ptrTo_buffer_handle), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // Runs in finally, so the slot is always freed and the out parameter assigned, even when an
      // exception is rethrown.
      System.IntPtr cPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(swig_ptrTo_buffer);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(swig_ptrTo_buffer);
      buffer = (cPtr == System.IntPtr.Zero) ? null : new CByteArray(cPtr, true);
      if (buffer != null) CByteArray.AutoUpcast(ref buffer);
    }
  }

  /// <returns>The requested value.</returns>
  public virtual CByteArray GetDecoderSpecificInfo() {
    // Returns the buffer directly with no Result; a zero pointer gives null, so a failure cannot
    // be told apart from an empty answer.
    IntPtr cPtr = ModulePINVOKE.CDecoderSpecificProperties_GetDecoderSpecificInfo__SWIG_1(swigCPtr);
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fetched once from native code when the type is initialized.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CDecoderSpecificProperties_Type_get();
}

}
