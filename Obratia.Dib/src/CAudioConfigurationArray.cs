/*
 * Wraps a native array of audio configuration entries. The array is either adopted from an
 * existing pointer or allocated natively by the size constructor, which makes this wrapper its
 * owner. Entries are passed in and out as opaque pointer wrappers. Each call forwards swigCPtr to
 * a native function and rethrows any exception that native code left pending before returning.
 * Dispose deletes the native array only when this wrapper owns it, so wrappers built over borrowed
 * pointers never free them.
 */
namespace Obratia.Dib {
  public
  class CAudioConfigurationArray : CObject, System.IDisposable {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    protected bool swigCMemOwn;

    /// <summary>
    /// cMemoryOwn decides whether Dispose later calls delete_CAudioConfigurationArray. Pass false
    /// for a pointer that something else frees.
    /// </summary>
    public CAudioConfigurationArray(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    public static global::System.Runtime.InteropServices.HandleRef getCPtr(CAudioConfigurationArray obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~CAudioConfigurationArray() {
      Dispose(false);
    }

    public 
    void Dispose() {
      Dispose(true);
      global::System.GC.SuppressFinalize(this);
    }
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    global::System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() { return new System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CAudioConfigurationArray_CObject_GetInterfaceCPtr(swigCPtr.Handle)); }
    /// <summary>
    /// Ownership is cleared before the native delete, so a repeated or concurrent call under the
    /// lock cannot delete twice. The handle is then zeroed whether or not anything was deleted.
    /// </summary>
    protected
    virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CAudioConfigurationArray(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// The native array is allocated first through this(...), with ownership true. The
    /// pending-exception check runs only afterwards, once the wrapper already holds whatever
    /// pointer came back.
    /// </summary>
    public 
    CAudioConfigurationArray(int size) : this(ModulePINVOKE.new_CAudioConfigurationArray(size), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The count comes from native code on every call; nothing is cached on the managed side.
    /// </summary>
    public 
    int GetCount() {
      int ret = ModulePINVOKE.CAudioConfigurationArray_GetCount(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The entry is wrapped without ownership, so it must not outlive this array. A zero pointer
    /// from native code comes back as null.
    /// </summary>
    public 
    SWIGTYPE_p_Obratia__Dib__CAudioConfiguration Get(int index) {
      global::System.IntPtr cPtr = ModulePINVOKE.CAudioConfigurationArray_Get__SWIG_0(swigCPtr, index);
      SWIGTYPE_p_Obratia__Dib__CAudioConfiguration ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CAudioConfiguration(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Unlike the other overload, this one reports the outcome as an owned Result and writes the
    /// entry through item instead of returning it.
    /// </summary>
    public 
    Result Get(int index, SWIGTYPE_p_p_Obratia__Dib__CAudioConfiguration item) {
      Result ret = new Result(ModulePINVOKE.CAudioConfigurationArray_Get__SWIG_1(swigCPtr, index, SWIGTYPE_p_p_Obratia__Dib__CAudioConfiguration.getCPtr(item)), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// A null value is passed as a zero pointer through getCPtr; how native code treats it is up to
    /// the native side.
    /// </summary>
    public 
    Result Set(int index, SWIGTYPE_p_Obratia__Dib__CAudioConfiguration value) {
      Result ret = new Result(ModulePINVOKE.CAudioConfigurationArray_Set(swigCPtr, index, SWIGTYPE_p_Obratia__Dib__CAudioConfiguration.getCPtr(value)), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Only the item's native pointer is passed, so a lookup starts from the pointer each wrapper
    /// holds, not from any managed equality.
    /// </summary>
    public 
    int IndexOf(SWIGTYPE_p_Obratia__Dib__CAudioConfiguration item) {
      int ret = ModulePINVOKE.CAudioConfigurationArray_IndexOf(swigCPtr, SWIGTYPE_p_Obratia__Dib__CAudioConfiguration.getCPtr(item));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public 
    bool Contains(SWIGTYPE_p_Obratia__Dib__CAudioConfiguration item) {
      bool ret = ModulePINVOKE.CAudioConfigurationArray_Contains(swigCPtr, SWIGTYPE_p_Obratia__Dib__CAudioConfiguration.getCPtr(item));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Clear acts on the native array in place; swigCPtr and the ownership flag are untouched.
    /// </summary>
    public 
    void Clear() {
      ModulePINVOKE.CAudioConfigurationArray_Clear(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// compare is an opaque native function-pointer wrapper passed by handle, so a managed delegate
    /// cannot be supplied here.
    /// </summary>
    public 
    void Sort(SWIGTYPE_p_f_p_q_const__Obratia__Dib__CAudioConfiguration_p_q_const__Obratia__Dib__CAudioConfiguration__int compare) {
      ModulePINVOKE.CAudioConfigurationArray_Sort(swigCPtr, SWIGTYPE_p_f_p_q_const__Obratia__Dib__CAudioConfiguration_p_q_const__Obratia__Dib__CAudioConfiguration__int.getCPtr(compare));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The enumerator is wrapped without ownership, so it must not be used after this array is
    /// disposed.
    /// </summary>
    public 
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CAudioConfiguration_t GetEnumerator() {
      global::System.IntPtr cPtr = ModulePINVOKE.CAudioConfigurationArray_GetEnumerator(swigCPtr);
      SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CAudioConfiguration_t ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CAudioConfiguration_t(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public 
    uint GetCObjectType() {
      uint ret = ModulePINVOKE.CAudioConfigurationArray_GetCObjectType(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public
    virtual 
    bool IsType(uint type) {
      bool ret = ModulePINVOKE.CAudioConfigurationArray_IsType(swigCPtr, type);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// It is declared virtual without override, so it hides Object.GetHashCode. Only calls through
    /// this type reach the native value.
    /// </summary>
    public
    virtual 
    int GetHashCode() {
      int ret = ModulePINVOKE.CAudioConfigurationArray_GetHashCode(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// It returns an owning CString, or null for a zero pointer, and it hides Object.ToString.
    /// </summary>
    public
    virtual 
    CString ToString() {
      global::System.IntPtr cPtr = ModulePINVOKE.CAudioConfigurationArray_ToString(swigCPtr);
      CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);CString.AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public
    void Acquire() {
      ModulePINVOKE.CAudioConfigurationArray_Acquire(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public
    void Release() {
      ModulePINVOKE.CAudioConfigurationArray_Release(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public
    int GetReferences() {
      int ret = ModulePINVOKE.CAudioConfigurationArray_GetReferences(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    /// <summary>
    /// The id is read from native code once, when the class is first initialized.
    /// </summary>
    public static readonly uint Type = ModulePINVOKE.CAudioConfigurationArray_Type_get();
  }
}
