/*
 * Wraps the native field-1 form of CC608Metadata. It adds copy and default constructors, its own
 * native IsType check, and two values read from the native side: a type code and a field id.
 * Disposal clears this class's pointer, then passes control to CC608Metadata's Dispose.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CC608Field1Metadata : CC608Metadata {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer converted by CC608Field1Metadata_SWIGUpcast; this wrapper keeps the
  /// original pointer for its own calls.
  /// </summary>
  public CC608Field1Metadata(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CC608Field1Metadata_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CC608Field1Metadata obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CC608Field1Metadata(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CC608Field1Metadata dibObject) {
  }

  public static CC608Field1Metadata Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }

    dibObject.Acquire();
    CC608Field1Metadata ret = new CC608Field1Metadata(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);

    return ret;
  }

    public object DebugProperties {
      get {
        return Module.DebugProperties.Create(this);
      }
    }

  /// <summary>
  /// Copies element on the native side; a null element is passed as a zero handle.
  /// </summary>
  public CC608Field1Metadata(CC608Field1Metadata element) : this(ModulePINVOKE.new_CC608Field1Metadata__SWIG_0(CC608Field1Metadata.getCPtr(element)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CC608Field1Metadata() : this(ModulePINVOKE.new_CC608Field1Metadata__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CC608Field1Metadata_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once at class initialization. IsType does not consult these managed copies; it asks the
  /// native object.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CC608Field1Metadata_Type_get();

  public static readonly byte FieldId = ModulePINVOKE.CC608Field1Metadata_FieldId_get();

}

}
