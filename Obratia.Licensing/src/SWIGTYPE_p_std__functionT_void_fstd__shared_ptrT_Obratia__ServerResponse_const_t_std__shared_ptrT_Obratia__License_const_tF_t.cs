/*
 * Lets managed code hold and pass along a native pointer without inspecting it; the class has no
 * Dispose or finalizer, so the pointed-to memory is never released from here.
 */
namespace Obratia.Licensing {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__functionT_void_fstd__shared_ptrT_Obratia__ServerResponse_const_t_std__shared_ptrT_Obratia__License_const_tF_t {
  private	 HandleRef swigCPtr;

  internal SWIGTYPE_p_std__functionT_void_fstd__shared_ptrT_Obratia__ServerResponse_const_t_std__shared_ptrT_Obratia__License_const_tF_t(		   IntPtr cPtr, bool futureUse) {
    swigCPtr = new		HandleRef(this, cPtr);
  }

  /// <summary>
  /// Derived classes start with a zero pointer and no owner object in the HandleRef.
  /// </summary>
  protected SWIGTYPE_p_std__functionT_void_fstd__shared_ptrT_Obratia__ServerResponse_const_t_std__shared_ptrT_Obratia__License_const_tF_t() {
    swigCPtr = new		HandleRef(null, IntPtr.Zero);
  }

  internal static		HandleRef getCPtr(SWIGTYPE_p_std__functionT_void_fstd__shared_ptrT_Obratia__ServerResponse_const_t_std__shared_ptrT_Obratia__License_const_tF_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
