/*
 * Wraps a native ICC tag object behind a HandleRef so managed code can read, write, size and
 * inspect it. Each method passes swigCPtr to a ModulePINVOKE entry point and then checks
 * SWIGPendingException, which turns an error recorded on the native side into a managed throw. The
 * swigCMemOwn flag decides whether disposal deletes the native object. Read, Upcast and ToString
 * hand back wrappers created as owners. Dispose can run from user code or from the finalizer, and
 * repeated calls do nothing because the handle is zeroed after the first pass.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CIccTag : CObject, IDisposable {
  /// <summary>
  /// Native address of the tag. It becomes IntPtr.Zero after disposal, and any later native call
  /// then receives a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object on disposal, and false for a pointer it
  /// only borrows.
  /// </summary>
  protected bool swigCMemOwn;

  public CIccTag(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CIccTag obj)
  {
    // A null wrapper maps to a zero handle, so callers can pass null through to native code
    // without dereferencing it here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CIccTag()
  {
    Dispose(false);
  }

  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing)
  {
    // The lock stops two concurrent Dispose calls from both passing the zero check and deleting
    // the object twice.
    lock(this)
    {
      if (swigCPtr.Handle != IntPtr.Zero)
      {
        if (swigCMemOwn)
        {
          // The flag is cleared before the delete, so a repeated call cannot delete again.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CIccTag(swigCPtr);
        }
        // The handle is zeroed even for a pointer this wrapper does not own, so the wrapper stops
        // using the address either way.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CIccTag_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// The body is empty, so the reference passed in is left unchanged.
  /// </summary>
  public static void AutoUpcast(ref CIccTag dibObject)
  {
  }

  public static CIccTag Upcast(CObject dibObject)
  {
    if (dibObject == null)
      return null;
    // The source is acquired first because the new wrapper is created as an owner (true) and will
    // call delete_CIccTag on disposal. The source wrapper keeps its own ownership unchanged.
    dibObject.Acquire();
    CIccTag upcastObject = new CIccTag(dibObject.GetInterfaceCPtr().Handle, true);
    CIccTag.AutoUpcast(ref upcastObject);
    return upcastObject;
  }

    public object DebugProperties
    {
      get
      {
        return Module.DebugProperties.Create(this);
      }
    }

  public static Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, out CIccTag tag) {
    // Eight bytes are enough for one pointer in both 32-bit and 64-bit processes. The slot is
    // zeroed so that tag comes out null if native code stores nothing in it.
    IntPtr ptr = Marshal.AllocHGlobal(8);
    HandleRef tag_ptr = new HandleRef(ptr, ptr);
    Marshal.WriteIntPtr(ptr, IntPtr.Zero);
    Result ret;
    try {
      ret = new Result(ModulePINVOKE.CIccTag_Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), tag_ptr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } finally {
      // This runs even when a pending native exception is thrown, so the buffer is freed and the
      // out parameter is assigned on every path. A non-zero slot becomes an owning wrapper.
      IntPtr tag_ptr_ptr = Marshal.ReadIntPtr(ptr);
      Marshal.FreeHGlobal(ptr);
      if (tag_ptr_ptr == IntPtr.Zero) {
        tag = null;
      } else {
        tag = new CIccTag(tag_ptr_ptr, true);
        CIccTag.AutoUpcast(ref tag);
      }
    }
    return ret;
  }

  public uint GetOffset() {
    uint ret = ModulePINVOKE.CIccTag_GetOffset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetOffset(uint offset) {
    ModulePINVOKE.CIccTag_SetOffset(swigCPtr, offset);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CIccTag_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint GetSize() {
    uint ret = ModulePINVOKE.CIccTag_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result ReadData(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CIccTag_ReadData(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result WriteData(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CIccTag_WriteData(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CIccTag_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CIccTag_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CIccTag_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CIccTag_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CIccTag_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CIccTag_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CIccTag_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CIccTag_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
