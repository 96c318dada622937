namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Keeps its own handle to the native array while the base receives the pointer converted by
/// CVariantArray_SWIGUpcast.
/// </summary>
public class CVariantArray : CVariantArrayInherit {
  private HandleRef swigCPtr;

  public CVariantArray(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CVariantArray_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CVariantArray obj) {
    return (obj != null) ? obj.swigCPtr : new HandleRef(null, IntPtr.Zero);
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // swigCMemOwn belongs to the base; clearing it before base.Dispose runs means the base
        // sees no ownership left for the same native array.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CVariantArray(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CVariantArray dibObject) {
  }

  /// <summary>
  /// functions below allow explicit casting of the base type object
  /// into a derived type, effectively replicating an explicit upcast
  /// in object oriented languages. This is done because when built as
  /// classlibrary it is not possible to overload methods from unreferenced
  /// packages based on their parameter types.
  /// </summary>
  public static CVariantArray Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CVariantArray result = new CVariantArray(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  public static CVariantArray ToArray(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CVariant_t list) {
    // A zero pointer from native code yields null; otherwise the result owns the new array.
    IntPtr cPtr = ModulePINVOKE.CVariantArray_ToArray(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CVariant_t.getCPtr(list));
    CVariantArray ret = (cPtr == IntPtr.Zero) ? null : new CVariantArray(cPtr, true);
    CVariantArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// size goes straight to native code; no range check is made here.
  /// </summary>
  public CVariantArray(int size) : this(ModulePINVOKE.new_CVariantArray(size), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CVariantArray_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
