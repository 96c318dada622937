namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
///A specialized subclass of CFourListInherit providing storage for 32-bit 'four character code' values.
/// </summary>
/// <remarks>
///For more information and definitions of the supported four-character codes referenced in DIB, see Dib_Fourccs.h falling under the DibDefs folder.
/// </remarks>
 public class CFourList : CFourListInherit {
  /// <summary>
  /// Keeps its own raw handle. The base CFourListInherit receives the pointer converted by
  /// CFourList_SWIGUpcast.
  /// </summary>
  private HandleRef swigCPtr;

  public CFourList(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CFourList_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CFourList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock makes concurrent Dispose calls run one after another, so the delete below runs at
    // most once.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // Ownership is cleared before the delete, so a later Dispose or a base-class check does
          // not delete the native list again.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CFourList(swigCPtr);
        }
        // With the handle zeroed, a second Dispose skips straight to base.Dispose.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  

  /// <summary>
  /// Creates a new native list owned by this wrapper and deleted on Dispose. A pending native error
  /// is thrown only after the wrapper exists.
  /// </summary>
  public CFourList() : this(ModulePINVOKE.new_CFourList(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Adds a value to the end of the list
  /// </summary>
  /// <param name="value">The value to add to the list</param>
  public Result AddValue(uint value) {
    // Native errors are recorded during the call and raised here, after it returns, before the
    // Result reaches the caller.
    Result ret = new Result(ModulePINVOKE.CFourList_AddValue(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Pushes a value before the list's current position.
  /// </summary>
  /// <param name="value">The value to add to the list</param>
  public Result PushValue(uint value) {
    Result ret = new Result(ModulePINVOKE.CFourList_PushValue(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets the value found at the supplied index.
  /// </summary>
  /// <param name="index">The index of the list item to get.</param>
  /// <param name="value">Returns the list value found at the supplied index.</param>
  /// <returns>Returns 0 if this method fails. (Most likely due to the supplied index being invalid)</returns>
  public Result GetValue(int index, out uint value) {
    Result ret = new Result(ModulePINVOKE.CFourList_GetValue(swigCPtr, index, out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the value found at the supplied index.
  /// </summary>
  /// <param name="index">The index of the list item to set.</param>
  /// <param name="value">The value to store in the Value array at the position specified by index.</param>
  /// <returns>Returns 0 if this method fails. (Most likely due to the supplied index being invalid)</returns>
  public Result SetValue(int index, uint value) {
    Result ret = new Result(ModulePINVOKE.CFourList_SetValue(swigCPtr, index, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets the current value of the iterator.
  /// </summary>
  /// <param name="value">Returns the value under the iterator.</param>
  public Result GetCurrentValue(out uint value) {
    Result ret = new Result(ModulePINVOKE.CFourList_GetCurrentValue(swigCPtr, out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the current list value.
  /// </summary>
  /// <param name="value">The value to set the current item to.</param>
  public Result SetCurrentValue(uint value) {
    Result ret = new Result(ModulePINVOKE.CFourList_SetCurrentValue(swigCPtr, ref value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Searches the list for a specified value.
  /// </summary>
  /// <param name="value">The value to find in the list.</param>
  public bool ContainsValue(uint value) {
    // Returns a bool rather than a Result, so a value that is not found is not reported as an
    // error.
    bool ret = ModulePINVOKE.CFourList_ContainsValue(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Searches the list for a specified value.
  /// </summary>
  /// <param name="value">The value to find in the list.</param>
  public int IndexOfValue(uint value) {
    // Returns the index directly rather than through a Result.
    int ret = ModulePINVOKE.CFourList_IndexOfValue(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
