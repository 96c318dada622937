/*
 * Wraps a native XML processing-instruction node, keeping its own native pointer next to the base
 * node's, deleting the native object on disposal only when owned, and rebuilding a typed wrapper
 * from any CObject.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CXmlProcessingInstruction : CXmlNode {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base node gets the pointer converted by CXmlProcessingInstruction_SWIGUpcast, while
  /// swigCPtr keeps the unconverted one for calls specific to this class.
  /// </summary>
  public CXmlProcessingInstruction(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CXmlProcessingInstruction_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static new HandleRef getCPtr(CXmlProcessingInstruction obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CXmlProcessingInstruction(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CXmlProcessingInstruction dibObject) {}

  /// <summary>
  /// Null input returns null; otherwise Acquire runs first and the new wrapper is created as owner,
  /// so disposing it calls delete_CXmlProcessingInstruction.
  /// </summary>
  public new static CXmlProcessingInstruction Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CXmlProcessingInstruction derivedObject = new CXmlProcessingInstruction(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref derivedObject);
    return derivedObject;
  }

  public object DebugProperties {
    get {
      return global::Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  public readonly static uint Type = ModulePINVOKE.CXmlProcessingInstruction_Type_get();
}

}
