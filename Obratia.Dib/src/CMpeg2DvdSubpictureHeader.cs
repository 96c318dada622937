/*
 * Wraps a native DVD subpicture header, forwarding size and offset queries, Read, Write and
 * reference-count calls through ModulePINVOKE on a stored native pointer. Instances come from an
 * extension pointer, from an existing native pointer, or from a CObject via Upcast; the wrapper
 * owns what it creates. Disposal is guarded by a lock and an ownership flag so the native delete
 * runs at most once, after which the pointer is zeroed and later Dispose calls do nothing. Each
 * native call is followed by a check that rethrows any exception recorded natively.
 */
namespace Obratia.Dib {

public class CMpeg2DvdSubpictureHeader : CObject, System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Set from the constructor argument and cleared just before the native delete.
  /// </summary>
  protected bool swigCMemOwn;

  public CMpeg2DvdSubpictureHeader(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle rather than throwing.
  /// </summary>
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(CMpeg2DvdSubpictureHeader obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~CMpeg2DvdSubpictureHeader() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock plus the zero-handle check make disposal idempotent, and ownership is cleared before
  /// the delete so it cannot run twice.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2DvdSubpictureHeader(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      }
  }

  /// <summary>
  /// Explicit CObject implementation that asks native code for this object's CObject interface
  /// pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  global::System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() {
    return new global::System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CMpeg2DvdSubpictureHeader_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CMpeg2DvdSubpictureHeader dibObject) {
  }

  /// <summary>
  /// Acquire runs on the source before its interface pointer is wrapped as owned, giving the new
  /// wrapper its own claim separate from the source.
  /// </summary>
  public static CMpeg2DvdSubpictureHeader Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CMpeg2DvdSubpictureHeader retObject = new CMpeg2DvdSubpictureHeader(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref retObject);
    return retObject;
  }

  public object DebugProperties {
    get { return Module.DebugProperties.Create(this); }
  }

  /// <summary>
  /// Creates and owns a new native header from the extension pointer; a native construction error
  /// is rethrown after the chained constructor returns.
  /// </summary>
  public CMpeg2DvdSubpictureHeader(global::System.IntPtr extension) : this(ModulePINVOKE.new_CMpeg2DvdSubpictureHeader(extension), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Data size and display offset are 16-bit unsigned values read from the native header, and
  /// neither has a setter here.
  /// </summary>
  public ushort GetDataSize() {
    ushort ret = ModulePINVOKE.CMpeg2DvdSubpictureHeader_GetDataSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetDisplayOffset() {
    ushort ret = ModulePINVOKE.CMpeg2DvdSubpictureHeader_GetDisplayOffset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetLength() {
    int ret = ModulePINVOKE.CMpeg2DvdSubpictureHeader_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read and Write pass the native reader or writer pointer through and return an owned native
  /// Result.
  /// </summary>
  public Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvdSubpictureHeader_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvdSubpictureHeader_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2DvdSubpictureHeader_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2DvdSubpictureHeader_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg2DvdSubpictureHeader_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer gives null; otherwise the CString owns the returned native string.
  /// </summary>
  public virtual CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg2DvdSubpictureHeader_ToString(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwarded directly to the native object; Upcast calls Acquire on its source.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpeg2DvdSubpictureHeader_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg2DvdSubpictureHeader_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2DvdSubpictureHeader_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
