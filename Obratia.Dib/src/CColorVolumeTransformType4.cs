/*
 * Extends the color volume transform wrapper for its type-4 variant. The constructor converts the
 * given pointer to the base-class pointer through a native upcast call and passes that to the
 * base, while keeping the original pointer for the type-4 calls. Dispose deletes through the
 * derived pointer first and clears the shared ownership flag, then lets the base zero its own
 * pointer.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Implementation of class CColorVolumeTransformType4.
/// </summary>
public class CColorVolumeTransformType4 : CColorVolumeTransform {
  /// <summary>
  /// Derived-type pointer, separate from the base's private one, which holds the upcast address;
  /// the type-4 methods pass this one.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The ownership flag is stored by the base in the shared protected field.
  /// </summary>
  public CColorVolumeTransformType4(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CColorVolumeTransformType4_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CColorVolumeTransformType4 obj) {
    if(obj != null) {
      return obj.swigCPtr;
    }
    else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the shared flag makes the base Dispose that follows find it false and only
          // zero its pointer, so the object is deleted once, through the type-4 delete.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CColorVolumeTransformType4(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when this pointer was already zero, so the base pointer is reset too.
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CColorVolumeTransformType4 dibObject) {}
  public static CColorVolumeTransformType4 Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }

    dibObject.Acquire();

    // The source is acquired, and its interface pointer is wrapped with ownership set; the
    // constructor also passes that pointer through the type-4 upcast for the base.
    CColorVolumeTransformType4 derived = new CColorVolumeTransformType4(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref derived);
    return derived;
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  public CColorVolumeTransformType4() : this(ModulePINVOKE.new_CColorVolumeTransformType4(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// These methods hide, rather than override, the base methods of the same names, so the static
  /// type of the reference picks which native entry runs.
  /// </summary>
  public int GetLength() {
    int ret = ModulePINVOKE.CColorVolumeTransformType4_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    ModulePINVOKE.CColorVolumeTransformType4_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    ModulePINVOKE.CColorVolumeTransformType4_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void GetProperties(CProperties properties) {
    ModulePINVOKE.CColorVolumeTransformType4_GetProperties(swigCPtr, CProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }
}
}
