/*
 * Wraps a native directional string, a CString that also carries a left-to-right or right-to-left
 * direction. The class keeps its own handle beside the base class's handle, which gets the pointer
 * converted by CDirectionalString_SWIGUpcast. Dispose releases its own pointer and then the
 * base's. Instances are built from a wide-char pointer or a CString plus a direction, and
 * GetBidiStrings returns a native list of such strings.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CDirectionalString : CString {
  public enum TextDirection : int
  {
      /// <summary>
      /// The values cross the native boundary as ints, 0 and 1.
      /// </summary>
      TextDirection_LeftToRight = 0,
      TextDirection_RightToLeft = 1
  }
;

  /// <summary>
  /// Holds the derived pointer, which may differ from the converted pointer held by the base.
  /// </summary>
  private HandleRef swigCPtr;

  public CDirectionalString(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CDirectionalString_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CDirectionalString obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // swigCMemOwn is the inherited flag; clearing it before base.Dispose means the base sees
        // false.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CDirectionalString(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  public static void AutoUpcast(ref CDirectionalString dibObject) {

  }

  public static CDirectionalString Upcast(CObject dibObject) {
    if(dibObject == null)
      return null;
    dibObject.Acquire();
    CDirectionalString ret = new CDirectionalString(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Chains to the pointer constructor with ownership true, so this wrapper deletes the new native
  /// object.
  /// </summary>
  public CDirectionalString(SWIGTYPE_p_wchar_t string_, CDirectionalString.TextDirection direction) : this(ModulePINVOKE.new_CDirectionalString__SWIG_0(SWIGTYPE_p_wchar_t.getCPtr(string_), (int)direction), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CDirectionalString(CString string_, CDirectionalString.TextDirection direction) : this(ModulePINVOKE.new_CDirectionalString__SWIG_1(CString.getCPtr(string_), (int)direction), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CDirectionalString_t GetBidiStrings(CString string_) {
    IntPtr cPtr = ModulePINVOKE.CDirectionalString_GetBidiStrings(CString.getCPtr(string_));
    // Unlike the other returned wrappers here, this one is built with false as its ownership flag.
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CDirectionalString_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CDirectionalString_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TextDirection GetTextDirection() {
   // A plain int-to-enum cast, so a native value other than 0 or 1 passes through unchecked.
   TextDirection ret = (TextDirection)ModulePINVOKE.CDirectionalString_GetTextDirection(swigCPtr);
   if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
   return ret;
 }

  public void SetTextDirection(TextDirection direction) {
    ModulePINVOKE.CDirectionalString_SetTextDirection(swigCPtr, (int)direction);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }
}
}
