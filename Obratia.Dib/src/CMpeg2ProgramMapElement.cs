/*
 * Wraps a native MPEG-2 program map element (stream type, packet identifier and a list of
 * descriptors) in a managed class, and forwards each call through ModulePINVOKE using the native
 * pointer it holds. After each native call, a forwarding method checks
 * ModulePINVOKE.SWIGPendingException and rethrows any exception the native side queued, before
 * returning a value. The swigCMemOwn flag decides whether Dispose deletes the native object.
 * Descriptor and string lookups come back as owning wrappers, while the descriptor enumerator
 * comes back as a non-owning one. Upcast calls Acquire on its source before creating an owning
 * wrapper over the same native interface.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CMpeg2ProgramMapElement : CObject, IDisposable {
  /// <summary>
  /// The HandleRef ties the native pointer to this wrapper, so the wrapper stays reachable while a
  /// native call that uses it is running. Dispose resets it to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object. Dispose clears it before that delete, so the
  /// delete is not repeated.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// The pointer is stored without any check. Passing cMemoryOwn as true hands deletion of the
  /// native object to this wrapper.
  /// </summary>
  public CMpeg2ProgramMapElement(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native functions receive a null pointer instead of a
  /// NullReferenceException being thrown here.
  /// </summary>
  public static HandleRef getCPtr(CMpeg2ProgramMapElement obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer passes false, but an owned native object is still deleted on this path.
  /// </summary>
  ~CMpeg2ProgramMapElement() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock keeps an explicit Dispose and the finalizer from both deleting the object. Once the
  /// handle is zeroed, any later call finds IntPtr.Zero and does nothing. For example, calling
  /// Dispose twice deletes the object once and returns immediately the second time.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2ProgramMapElement(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // The native function maps this element's pointer to its CObject interface pointer, and the
    // returned handle is tied to this wrapper.
    HandleRef p = new HandleRef(this, ModulePINVOKE.CMpeg2ProgramMapElement_CObject_GetInterfaceCPtr(swigCPtr.Handle));
    return p;
  }

  /// <summary>
  /// The body is empty, so the wrapper passed in is left as it is.
  /// </summary>
  public static void AutoUpcast(ref CMpeg2ProgramMapElement dibObject) {
  }

  /// <summary>
  /// A null argument gives null. Otherwise Acquire runs before the owning wrapper is created over
  /// the interface pointer, so the source keeps its own reference alongside the new wrapper.
  /// </summary>
  public static CMpeg2ProgramMapElement Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CMpeg2ProgramMapElement upcastResult = new CMpeg2ProgramMapElement(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref upcastResult);
    return upcastResult;
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// This static overload parses the buffer into the given element list and reports the outcome as
  /// a Result. Native exceptions are rethrown here.
  /// </summary>
  public static Result Read(CByteArray buffer, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2ProgramMapElement_t elements) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramMapElement_Read__SWIG_0(CByteArray.getCPtr(buffer), SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2ProgramMapElement_t.getCPtr(elements)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) 
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new owned native element with the given packet identifier.
  /// </summary>
  public CMpeg2ProgramMapElement(ushort pid) : this(ModulePINVOKE.new_CMpeg2ProgramMapElement__SWIG_0(pid), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) 
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates a new owned native element using the native default constructor.
  /// </summary>
  public CMpeg2ProgramMapElement() : this(ModulePINVOKE.new_CMpeg2ProgramMapElement__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) 
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetStreamType() {
    byte ret = ModulePINVOKE.CMpeg2ProgramMapElement_GetStreamType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) 
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetStreamType(byte value) {
    ModulePINVOKE.CMpeg2ProgramMapElement_SetStreamType(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) 
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ushort GetPacketIdentifier() {
    ushort ret = ModulePINVOKE.CMpeg2ProgramMapElement_GetPacketIdentifier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) 
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPacketIdentifier(ushort value) {
    ModulePINVOKE.CMpeg2ProgramMapElement_SetPacketIdentifier(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) 
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A zero pointer gives null. Otherwise the enumerator is wrapped with ownership false, so
  /// disposing it does not delete the native enumerator.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2ProgramDescriptor_t GetDescriptors() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2ProgramMapElement_GetDescriptors(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2ProgramDescriptor_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2ProgramDescriptor_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) 
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null when the native lookup yields a zero pointer, and otherwise an owning descriptor
  /// wrapper that the caller should dispose.
  /// </summary>
  public CMpeg2ProgramDescriptor GetDescriptor(byte tag) {
    IntPtr cPtr = ModulePINVOKE.CMpeg2ProgramMapElement_GetDescriptor(swigCPtr, tag);
    CMpeg2ProgramDescriptor ret = (cPtr == IntPtr.Zero) ? null : new CMpeg2ProgramDescriptor(cPtr, true);
    CMpeg2ProgramDescriptor.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) 
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Works like GetDescriptor, but looks up the descriptor by its extension tag.
  /// </summary>
  public CMpeg2ProgramDescriptor GetExtensionDescriptor(byte tag_extension) {
    IntPtr cPtr = ModulePINVOKE.CMpeg2ProgramMapElement_GetExtensionDescriptor(swigCPtr, tag_extension);
    CMpeg2ProgramDescriptor ret = (cPtr == IntPtr.Zero) ? null : new CMpeg2ProgramDescriptor(cPtr, true);
    CMpeg2ProgramDescriptor.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) 
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null descriptor reaches the native side as a zero pointer, because getCPtr maps null that
  /// way.
  /// </summary>
  public Result AddDescriptor(CMpeg2ProgramDescriptor descriptor) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramMapElement_AddDescriptor(swigCPtr, CMpeg2ProgramDescriptor.getCPtr(descriptor)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) 
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetDescriptorLength() {
    ushort ret = ModulePINVOKE.CMpeg2ProgramMapElement_GetDescriptorLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) 
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetLength() {
    ushort ret = ModulePINVOKE.CMpeg2ProgramMapElement_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) 
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills this element from the reader, and any failure is reported through the returned Result.
  /// </summary>
  public Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramMapElement_Read__SWIG_1(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) 
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Serializes this element to the writer, and the returned Result carries the outcome.
  /// </summary>
  public Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramMapElement_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) 
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2ProgramMapElement_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) 
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native side compares the given type code against this element's type, and the static Type
  /// field holds this class's own type code.
  /// </summary>
  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2ProgramMapElement_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) 
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg2ProgramMapElement_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) 
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer gives null. Otherwise the returned CString owns its native string.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2ProgramMapElement_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) 
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to the native reference counting. Each Acquire should be matched by a Release.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpeg2ProgramMapElement_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) 
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg2ProgramMapElement_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) 
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the count that the native side holds, as reported after the Acquire and Release calls.
  /// </summary>
  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2ProgramMapElement_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) 
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value is read once from native code when the class is initialized and stays fixed
  /// afterwards.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMpeg2ProgramMapElement_Type_get();
}

}
