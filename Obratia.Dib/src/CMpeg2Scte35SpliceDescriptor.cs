/*
 * Wraps one native splice descriptor object in a managed class. The class holds a HandleRef to the
 * native pointer and forwards each member to a matching ModulePINVOKE entry point. After each
 * native call it checks SWIGPendingException.Pending and rethrows, so errors recorded on the
 * native side reach the caller as managed exceptions. The ownership flag given at construction
 * decides whether Dispose or the finalizer deletes the native object. Upcast turns any CObject
 * into an owning wrapper of this type.
 */
namespace Obratia.Dib {

using global::System;
using global::System.Runtime.InteropServices;

public class CMpeg2Scte35SpliceDescriptor : CObject, global::System.IDisposable {
  /// <summary>
  /// Pointer to the native object, paired with this wrapper so the wrapper stays reachable for the
  /// length of each P/Invoke call. Dispose sets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native object. It is cleared before the delete, so the
  /// delete cannot run a second time.
  /// </summary>
  protected bool swigCMemOwn;
  public CMpeg2Scte35SpliceDescriptor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so native methods receive a null pointer rather than the
  /// managed side throwing NullReferenceException.
  /// </summary>
  public static HandleRef getCPtr(CMpeg2Scte35SpliceDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization. It takes the
  /// same release path with disposing set to false.
  /// </summary>
  ~CMpeg2Scte35SpliceDescriptor() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock and the zero-handle check make repeated or concurrent Dispose calls harmless. The
    // first call zeroes the handle and later calls skip the block.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2Scte35SpliceDescriptor(swigCPtr);
        }
        // The handle is zeroed even when this wrapper does not own the object, so any later call
        // passes a zero handle.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Sends the raw pointer and ties the returned interface pointer to this wrapper. Upcast calls
    // this through the CObject interface to get the pointer it rewraps.
    return new HandleRef(this, ModulePINVOKE.CMpeg2Scte35SpliceDescriptor_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// The body is empty, so the reference comes back unchanged. Call sites still invoke it after
  /// wrapping each native pointer.
  /// </summary>
  public static void AutoUpcast(ref CMpeg2Scte35SpliceDescriptor dibObject) { 
  }

  public static new CMpeg2Scte35SpliceDescriptor Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    // The source is acquired first because the result is created as owner and will delete the
    // pointer on Dispose. The source wrapper's own ownership flag is left as it was.
    dibObject.Acquire();
    CMpeg2Scte35SpliceDescriptor result = new CMpeg2Scte35SpliceDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Every forwarding member below follows the same order: call native code, rethrow any pending
  /// native exception, then return the value.
  /// </summary>
  public virtual byte GetDescriptorTag() {
    byte ret = ModulePINVOKE.CMpeg2Scte35SpliceDescriptor_GetDescriptorTag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetLength() {
    int ret = ModulePINVOKE.CMpeg2Scte35SpliceDescriptor_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual byte GetDescriptorLength() {
    byte ret = ModulePINVOKE.CMpeg2Scte35SpliceDescriptor_GetDescriptorLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The reader and descriptor_length go straight to native code, and getCPtr sends a null reader
  /// as a zero handle. The returned Result is created as owner of its native result.
  /// </summary>
  public virtual Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, byte descriptor_length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35SpliceDescriptor_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), descriptor_length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35SpliceDescriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The caller passes a pointer-to-pointer wrapper as the slot. Unlike the out-parameter methods
  /// in the section class, nothing here allocates or reads back that slot.
  /// </summary>
  public virtual Result ToXml(SWIGTYPE_p_p_Obratia__Dib__CScte35SpliceDescriptor splice_descriptor) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35SpliceDescriptor_ToXml(swigCPtr, SWIGTYPE_p_p_Obratia__Dib__CScte35SpliceDescriptor.getCPtr(splice_descriptor)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35SpliceDescriptor_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a native type code of the same uint kind that IsType accepts and that section classes
  /// expose as a static Type field.
  /// </summary>
  public new uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2Scte35SpliceDescriptor_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2Scte35SpliceDescriptor_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared with new, so it hides object.GetHashCode instead of overriding it. Dictionary,
  /// HashSet and calls through an object reference still use the default object hash.
  /// </summary>
  public new virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg2Scte35SpliceDescriptor_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Also hides object.ToString, so string interpolation and concatenation use object.ToString. A
  /// zero native pointer gives null; any other pointer becomes a CString that owns it.
  /// </summary>
  public new virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2Scte35SpliceDescriptor_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences forward straight to native code with no managed
  /// bookkeeping. Upcast relies on Acquire before it creates an owning wrapper.
  /// </summary>
  public new void Acquire() {
    ModulePINVOKE.CMpeg2Scte35SpliceDescriptor_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public new void Release() {
    ModulePINVOKE.CMpeg2Scte35SpliceDescriptor_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public new int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2Scte35SpliceDescriptor_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
