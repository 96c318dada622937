/*
 * Wraps a native metadata object so managed code can use it, with each method forwarding to a
 * ModulePINVOKE function through a native handle. After every native call, any exception queued on
 * the native side is rethrown in managed code before the result is returned. The ownership flag
 * given at construction decides whether Dispose deletes the native object. Output parameters go
 * through an unmanaged pointer slot that is zeroed before the call, then read back and freed in a
 * finally block.
 */
namespace Obratia.Dib {

public class CDvbVbiMetadata : CMetadataElement {
  /// <summary>
  /// Raw native pointer for this class, kept apart from the upcast pointer handed to the base
  /// class; Dispose resets it to IntPtr.Zero.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by CDvbVbiMetadata_SWIGUpcast, while this class keeps
  /// cPtr unchanged; cMemoryOwn true makes this wrapper responsible for deleting the native object.
  /// </summary>
  public CDvbVbiMetadata(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CDvbVbiMetadata_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static global::System.Runtime.InteropServices.HandleRef getCPtr(CDvbVbiMetadata obj) {
    // A null wrapper maps to a zero handle, so native functions receive a null pointer rather than
    // a managed null reference.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock makes the check, the delete and the reset one step, so concurrent Dispose calls
    // cannot delete the native object twice.
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete so a later Dispose skips deletion even if the
          // handle were still set.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CDvbVbiMetadata(swigCPtr);
        }
        // The handle is reset even for a non-owning wrapper, so the wrapper stops referring to the
        // native object.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // Runs in every case so the base class releases its own handle as well.
      base.Dispose(disposing);
    }
  }

// BEGIN MANUAL ADDED CODE 
  public static new void  AutoUpcast(ref CDvbVbiMetadata dibObject) { }

  public static new CDvbVbiMetadata Upcast(CObject dibObject) {
    if (dibObject == null) {
        return null;
    }

    // The source object is acquired before a second wrapper is created with ownership of the same
    // interface pointer taken from GetInterfaceCPtr.
    dibObject.Acquire();
    
    CDvbVbiMetadata targetObject = new CDvbVbiMetadata(dibObject.GetInterfaceCPtr().Handle, true);

    // AutoUpcast for this class has an empty body, so the new wrapper is returned unchanged.
    AutoUpcast(ref targetObject);

    return targetObject;
  }

 public object DebugProperties
 { 
    get
    {
      return Module.DebugProperties.Create(this);
    }
 }
// END MANUAL ADDED CODE 

  public CDvbVbiMetadata(CDvbVbiMetadata element) : this(ModulePINVOKE.new_CDvbVbiMetadata__SWIG_0(CDvbVbiMetadata.getCPtr(element)), true) {
    // Builds a native copy of element; a null element reaches the native constructor as a zero
    // handle.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CDvbVbiMetadata() : this(ModulePINVOKE.new_CDvbVbiMetadata__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsDisplayOrder() {
    bool ret = ModulePINVOKE.CDvbVbiMetadata_IsDisplayOrder(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CDvbVbiDataUnit_t GetDataUnits() {
    global::System.IntPtr cPtr = ModulePINVOKE.CDvbVbiMetadata_GetDataUnits(swigCPtr);
    // The enumerator wrapper does not own its native memory, and a zero pointer yields null.
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CDvbVbiDataUnit_t ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CDvbVbiDataUnit_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddDataUnit(SWIGTYPE_p_Obratia__Dib__CDvbVbiDataUnit element) {
    // The Result wrapper takes ownership of the native result object.
    Result ret = new Result(ModulePINVOKE.CDvbVbiMetadata_AddDataUnit(swigCPtr, SWIGTYPE_p_Obratia__Dib__CDvbVbiDataUnit.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetDataField(out CMpeg2DvbVbiDataField data_field) {
    // Eight bytes hold one native pointer, which the native call fills in.
    global::System.IntPtr data_field_ptr = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    global::System.Runtime.InteropServices.HandleRef data_field_ptr_ref = new global::System.Runtime.InteropServices.HandleRef(data_field_ptr, data_field_ptr);
    // The slot is zeroed first, so a call that writes nothing leaves data_field null.
    global::System.Runtime.InteropServices.Marshal.WriteIntPtr(data_field_ptr,global::System.IntPtr.Zero);

    // The finally block runs even when a pending exception is rethrown, so the slot is always
    // freed and data_field is always assigned.
    try
    {
        Result ret = new Result(ModulePINVOKE.CDvbVbiMetadata_GetDataField(swigCPtr, data_field_ptr_ref), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
    } 
    finally
    {
        // Unwrap the value of the output parameter
        global::System.IntPtr data_field_ptr_value = global::System.Runtime.InteropServices.Marshal.ReadIntPtr(data_field_ptr);

        // Free resources from marshalling
        global::System.Runtime.InteropServices.Marshal.FreeHGlobal(data_field_ptr);

        // Set output parameters
        if (data_field_ptr_value == global::System.IntPtr.Zero)
        {
            // A zero slot means no data field was returned.
            data_field = null;
        }
        else
        {
            // The managed wrapper owns the returned native object and deletes it when disposed.
            data_field = new CMpeg2DvbVbiDataField(data_field_ptr_value, true);
            CMpeg2DvbVbiDataField.AutoUpcast(ref data_field);
        }
    }
  }

  public Result SetDataField(CMpeg2DvbVbiDataField data_field) {
    Result ret = new Result(ModulePINVOKE.CDvbVbiMetadata_SetDataField(swigCPtr, CMpeg2DvbVbiDataField.getCPtr(data_field)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Insert(CMetadataElement element) {
    Result ret = new Result(ModulePINVOKE.CDvbVbiMetadata_Insert(swigCPtr, CMetadataElement.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same zeroed-slot pattern as GetDataField; type is passed to the native call
  /// unchanged.
  /// </summary>
  public override Result Extract(uint type, out CMetadataElement element) {
    global::System.IntPtr element_ptr = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    global::System.Runtime.InteropServices.HandleRef element_ptr_ref = new global::System.Runtime.InteropServices.HandleRef(element_ptr, element_ptr);
    global::System.Runtime.InteropServices.Marshal.WriteIntPtr(element_ptr,global::System.IntPtr.Zero);

    try
    {
        Result ret = new Result(ModulePINVOKE.CDvbVbiMetadata_Extract(swigCPtr, type, element_ptr_ref), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
    } 
    finally
    {
        // Unwrap the value of the output parameter
        global::System.IntPtr element_ptr_value = global::System.Runtime.InteropServices.Marshal.ReadIntPtr(element_ptr);

        // Free resources from marshalling
        global::System.Runtime.InteropServices.Marshal.FreeHGlobal(element_ptr);

        // Set output parameters
        if (element_ptr_value == global::System.IntPtr.Zero)
        {
            element = null;
        }
        else
        {
            // The returned object is wrapped with ownership under the base type CMetadataElement.
            element = new CMetadataElement(element_ptr_value, true);
            CMetadataElement.AutoUpcast(ref element);
        }
    }
  }

  /// <summary>
  /// The length comes straight from the native object; no managed state is involved.
  /// </summary>
  public override int GetLength() {
    int ret = ModulePINVOKE.CDvbVbiMetadata_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    // length is passed to the native reader call unchanged; the returned Result carries the
    // outcome.
    Result ret = new Result(ModulePINVOKE.CDvbVbiMetadata_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    // The native writer handle comes from the wrapper, so a null writer reaches native code as a
    // zero pointer.
    Result ret = new Result(ModulePINVOKE.CDvbVbiMetadata_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CDvbVbiMetadata_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code during static initialization and shared by all instances.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CDvbVbiMetadata_Type_get();
}

}
