/*
 * Wraps the native field-2 form of CC608Metadata. It has copy and default constructors, a native
 * IsType check, and a type code and field id fetched from the native side. Its Dispose clears this
 * class's pointer before running CC608Metadata's Dispose.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CC608Field2Metadata : CC608Metadata {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base is handed the pointer converted by CC608Field2Metadata_SWIGUpcast; this class keeps
  /// the unconverted one.
  /// </summary>
  public CC608Field2Metadata(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CC608Field2Metadata_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CC608Field2Metadata obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CC608Field2Metadata(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CC608Field2Metadata dibObject) {
  }

  public static CC608Field2Metadata Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }

    dibObject.Acquire();
    CC608Field2Metadata ret = new CC608Field2Metadata(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);

    return ret;
  }

    public object DebugProperties {
      get {
        return Module.DebugProperties.Create(this);
      }
    }

  /// <summary>
  /// The native side copies element; passing null sends a zero handle.
  /// </summary>
  public CC608Field2Metadata(CC608Field2Metadata element) : this(ModulePINVOKE.new_CC608Field2Metadata__SWIG_0(CC608Field2Metadata.getCPtr(element)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CC608Field2Metadata() : this(ModulePINVOKE.new_CC608Field2Metadata__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CC608Field2Metadata_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fetched once when the class initializes. IsType asks the native object and does not read these
  /// fields.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CC608Field2Metadata_Type_get();

  public static readonly byte FieldId = ModulePINVOKE.CC608Field2Metadata_FieldId_get();

}

}
