/*
 * Wraps a native metadata element that can be created empty, copied from another element, or built
 * from a CVdcpDeviceMessage, and then read from or written to a binary reader or writer, a CStream
 * or a CByteArray. Every native call passes this wrapper's own pointer to ModulePINVOKE and then
 * rethrows any exception the native side left pending. The wrapper keeps its derived-type pointer
 * while the base class gets the upcast one. Disposal deletes the native object only when this
 * wrapper owns it, and Upcast builds an owning wrapper over any CObject's interface pointer.
 */
namespace Obratia.Dib {

public class CVdcpMetadata : CMetadataElement {
  /// <summary>
  /// Pointer to the native object as this derived type. It is kept apart from the upcast pointer
  /// given to the base constructor and is reset to zero on disposal.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  public CVdcpMetadata(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CVdcpMetadata_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(CVdcpMetadata obj) {
    // A null wrapper maps to a zero HandleRef, so native calls receive a null pointer rather than
    // a NullReferenceException being raised here.
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }
  protected override void Dispose(bool disposing)
  {
    // Ownership is cleared before delete_CVdcpMetadata, so repeated Dispose calls, serialized by
    // the lock, delete at most once. A non-owning wrapper only forgets its pointer. The base
    // Dispose runs in every case, even when the handle is already zero.
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CVdcpMetadata(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The body is empty, so the reference passed in comes back unchanged.
  /// </summary>
  public static void AutoUpcast(ref CVdcpMetadata dibObject) {
  }

   
  public static CVdcpMetadata Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    // Acquire runs on dibObject before a second wrapper, marked as owner, is made over the same
    // native interface pointer. No type check is made: the pointer is taken as a CVdcpMetadata as
    // it is.
    dibObject.Acquire();
    CVdcpMetadata result = new CVdcpMetadata(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }





  public CVdcpMetadata(CVdcpMetadata element) : this(ModulePINVOKE.new_CVdcpMetadata__SWIG_0(CVdcpMetadata.getCPtr(element)), true) {
    // Native calls record exceptions instead of raising them. This check turns a recorded
    // exception into a .NET exception right after the constructor call.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CVdcpMetadata() : this(ModulePINVOKE.new_CVdcpMetadata__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CVdcpMetadata(CVdcpDeviceMessage message) : this(ModulePINVOKE.new_CVdcpMetadata__SWIG_2(CVdcpDeviceMessage.getCPtr(message)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CVdcpDeviceMessage GetDeviceMessage() {
    global::System.IntPtr cPtr = ModulePINVOKE.CVdcpMetadata_GetDeviceMessage(swigCPtr);
    // A zero pointer yields null. Otherwise the caller gets an owning wrapper whose disposal goes
    // through the native delete.
    CVdcpDeviceMessage ret = (cPtr == global::System.IntPtr.Zero) ? null : new CVdcpDeviceMessage(cPtr, true);
    CVdcpDeviceMessage.AutoUpcast(ref ret);
    // The pending check comes after wrapping, so if it throws, the wrapper already made is never
    // returned.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CVdcpMetadata_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// length is passed through unchanged. The CStream overload below also takes a length, the
  /// CByteArray one does not, and each calls its own native entry point.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CVdcpMetadata_Read__SWIG_0(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CStream stream, int length) {
    Result ret = new Result(ModulePINVOKE.CVdcpMetadata_Read__SWIG_1_0(swigCPtr, CStream.getCPtr(stream), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CVdcpMetadata_Read__SWIG_1_1(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CVdcpMetadata_Write__SWIG_0(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

 public Result Write(out CByteArray buffer) {
    // An 8-byte unmanaged slot receives the native buffer pointer. It is zeroed first, so a native
    // call that stores nothing leaves buffer null.
    System.IntPtr _bufferPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    System.Runtime.InteropServices.HandleRef bufferArgRef = new System.Runtime.InteropServices.HandleRef(_bufferPtr, _bufferPtr);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(_bufferPtr, System.IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CVdcpMetadata_Write__SWIG_1_0(swigCPtr, bufferArgRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // This runs even when the call or the pending check throws, so the slot is always freed and
      // buffer always assigned. A non-zero pointer becomes an owning CByteArray.
      System.IntPtr _bufferVal = System.Runtime.InteropServices.Marshal.ReadIntPtr(_bufferPtr);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(_bufferPtr);
      if (_bufferVal == System.IntPtr.Zero) {
        buffer = null;
      } else {
        buffer = new CByteArray(_bufferVal, true);
        CByteArray.AutoUpcast(ref buffer);
      }
    }
  }

  public Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CVdcpMetadata_Write__SWIG_1_1(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CVdcpMetadata_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from the native library when the class is first initialized.
  /// </summary>
  static public readonly uint Type = ModulePINVOKE.CVdcpMetadata_Type_get();
}

}
