/*
 * Wraps a native metadata object in a .NET class and forwards every operation to native functions
 * in ModulePINVOKE through the stored pointer. The native handle is held in swigCPtr, and
 * swigCMemOwn decides whether disposing the wrapper deletes the native object. Factory methods and
 * constructors wrap each returned pointer with ownership, and a zero pointer becomes null. After
 * each native call the wrapper checks ModulePINVOKE.SWIGPendingException and rethrows any error
 * the native side recorded. Methods with out parameters pass zeroed unmanaged slots to the native
 * side and read the result pointers back from them.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMetadata : CObject, IDisposable {
  /// <summary>
  /// Native pointer to the metadata object, paired with this wrapper so the wrapper stays reachable
  /// while a native call uses the handle; it is zeroed once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; it is cleared before the delete so the delete
  /// runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer; pass cMemoryOwn false when something else frees the object,
  /// or it will be deleted twice.
  /// </summary>
  public CMetadata(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so the native side receives a null pointer instead of
  /// the call throwing in .NET.
  /// </summary>
  public static HandleRef getCPtr(CMetadata obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer only covers wrappers that were never disposed, because Dispose suppresses
  /// finalization.
  /// </summary>
  ~CMetadata() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serializes concurrent Dispose calls on one wrapper so they cannot both see a live
    // owned handle and delete it twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMetadata(swigCPtr);
        }
        // The handle is zeroed even when not owned, so later calls on this wrapper pass a null
        // pointer rather than a stale one.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // The native call converts this object's pointer into its CObject interface pointer; the
    // result is tied to this wrapper.
    return new HandleRef(this, ModulePINVOKE.CMetadata_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Leaves the reference unchanged; the factory and out-parameter paths call it after wrapping
  /// each pointer.
  /// </summary>
  public new static void AutoUpcast(ref CMetadata dibObject) {
  }
  
  public new static CMetadata Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    // Acquire runs on the source before a second owning wrapper is made over the same native
    // interface pointer, which this new wrapper's Dispose later deletes through delete_CMetadata.
    dibObject.Acquire();
    // We must be able to upcast all non-abstract classes, so this of our class
    CMetadata upcast = new CMetadata(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref upcast);
    return upcast;
  }

  public object DebugProperties
  {
    get
    {
      // Builds a view of this object on each read; nothing is cached.
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  public static new CMetadata FromByteArray(CByteArray buffer) {
    // A null buffer is sent as a zero pointer, and a zero result becomes null.
    IntPtr cPtr = ModulePINVOKE.CMetadata_FromByteArray(CByteArray.getCPtr(buffer));
    CMetadata ret = (cPtr == IntPtr.Zero) ? null : new CMetadata(cPtr, true);
    AutoUpcast(ref ret);
    // The wrapper is already created when a pending exception is thrown, so an owned pointer is
    // left to the finalizer rather than freed here.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CMetadata Copy(CMetadata metadata) {
    IntPtr cPtr = ModulePINVOKE.CMetadata_Copy(CMetadata.getCPtr(metadata));
    CMetadata ret = (cPtr == IntPtr.Zero) ? null : new CMetadata(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CMetadata Combine(CMetadata display, CMetadata storage) {
    // Arguments are passed as display, then storage, which is the reverse of the order of Split's
    // out parameters.
    IntPtr cPtr = ModulePINVOKE.CMetadata_Combine(CMetadata.getCPtr(display), CMetadata.getCPtr(storage));
    CMetadata ret = (cPtr == IntPtr.Zero) ? null : new CMetadata(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native copy is made inside the this(...) call, so the wrapper exists before the
  /// pending-exception check can throw.
  /// </summary>
  public CMetadata(CMetadata metadata) : this(ModulePINVOKE.new_CMetadata__SWIG_0(CMetadata.getCPtr(metadata)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMetadata() : this(ModulePINVOKE.new_CMetadata__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetDuration() {
    int ret = ModulePINVOKE.CMetadata_GetDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetDuration(int duration) {
    // The returned Result owns its native pointer.
    Result ret = new Result(ModulePINVOKE.CMetadata_SetDuration(swigCPtr, duration), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMetadataElementEnumerator GetElements() {
    IntPtr cPtr = ModulePINVOKE.CMetadata_GetElements__SWIG_0(swigCPtr);
    // The enumerator is owned by its wrapper and should be disposed by the caller.
    CMetadataElementEnumerator ret = (cPtr == IntPtr.Zero) ? null : new CMetadataElementEnumerator(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool ContainsElement(uint type) {
    bool ret = ModulePINVOKE.CMetadata_ContainsElement(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMetadataElement GetElement(uint type) {
    IntPtr cPtr = ModulePINVOKE.CMetadata_GetElement(swigCPtr, type);
    CMetadataElement ret = (cPtr == IntPtr.Zero) ? null : new CMetadataElement(cPtr, true);
    CMetadataElement.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMetadataElement_t GetElements(uint type) {
    IntPtr cPtr = ModulePINVOKE.CMetadata_GetElements__SWIG_1(swigCPtr, type);
    // Unlike the other returned objects, this list wrapper is created with ownership false, so it
    // never frees the native list.
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMetadataElement_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMetadataElement_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddElement(CMetadataElement element) {
    Result ret = new Result(ModulePINVOKE.CMetadata_AddElement(swigCPtr, CMetadataElement.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index is passed to the native side unchecked; any range rules belong to the native call.
  /// </summary>
  public Result InsertElement(int index, CMetadataElement element) {
    Result ret = new Result(ModulePINVOKE.CMetadata_InsertElement(swigCPtr, index, CMetadataElement.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool RemoveElement(CMetadataElement element) {
    // Removes by identity of the given element, while the overload below removes by type code;
    // both report success as a bool.
    bool ret = ModulePINVOKE.CMetadata_RemoveElement__SWIG_0(swigCPtr, CMetadataElement.getCPtr(element));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool RemoveElement(uint type) {
    bool ret = ModulePINVOKE.CMetadata_RemoveElement__SWIG_1(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool RemoveElements(uint type) {
    // Takes the same type code as RemoveElement(uint) but calls a separate native function.
    bool ret = ModulePINVOKE.CMetadata_RemoveElements(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Split(out CMetadata storage, out CMetadata display) {
    // Each 8-byte unmanaged slot is large enough for a pointer on 32- or 64-bit processes and
    // receives one out pointer from the native call.
    IntPtr tmpStorage = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef tmpStoragePtr = new HandleRef(tmpStorage, tmpStorage);
    // The slot is zeroed so that if the native side writes nothing, the read-back gives zero and
    // the out value becomes null.
    System.Runtime.InteropServices.Marshal.WriteIntPtr (tmpStorage, IntPtr.Zero);
    IntPtr tmpDisplay = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef tmpDisplayPtr = new HandleRef(tmpDisplay, tmpDisplay);
    System.Runtime.InteropServices.Marshal.WriteIntPtr (tmpDisplay, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMetadata_Split(swigCPtr, tmpStoragePtr, tmpDisplayPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // The slot is read before it is freed; reversing these two lines would read freed memory.
      IntPtr tmpStorageValue = System.Runtime.InteropServices.Marshal.ReadIntPtr (tmpStorage);
      System.Runtime.InteropServices.Marshal.FreeHGlobal (tmpStorage);
      if (tmpStorageValue == IntPtr.Zero) {
        storage = null;
      } else {
        // Each non-zero pointer from Split becomes an owning wrapper, so the caller must dispose
        // storage and display.
        storage = new CMetadata(tmpStorageValue, true);
        AutoUpcast(ref storage);
      }
      IntPtr tmpDisplayValue = System.Runtime.InteropServices.Marshal.ReadIntPtr (tmpDisplay);
      System.Runtime.InteropServices.Marshal.FreeHGlobal (tmpDisplay);
      if (tmpDisplayValue == IntPtr.Zero) {
        display = null;
      } else {
        display = new CMetadata(tmpDisplayValue, true);
        AutoUpcast(ref display);
      }
    }
  }

  public CMetadata ExtractOrderedMetadata(bool displayOrder) {
    // Returns a new owned metadata object; displayOrder is passed through to choose the ordering.
    IntPtr cPtr = ModulePINVOKE.CMetadata_ExtractOrderedMetadata(swigCPtr, displayOrder);
    CMetadata ret = (cPtr == IntPtr.Zero) ? null : new CMetadata(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Merge(CMetadata metadata) {
    // Merges the given metadata into this object; a null argument is sent as a zero pointer.
    Result ret = new Result(ModulePINVOKE.CMetadata_Merge(swigCPtr, CMetadata.getCPtr(metadata)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMetadataElement Extract(uint type) {
    IntPtr cPtr = ModulePINVOKE.CMetadata_Extract__SWIG_0(swigCPtr, type);
    // A zero pointer, such as when no element of that type is returned, becomes null.
    CMetadataElement ret = (cPtr == IntPtr.Zero) ? null : new CMetadataElement(cPtr, true);
    CMetadataElement.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Extract(uint type, out CMetadataElement element) {
    IntPtr tmpElement = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef tmpElementPtr = new HandleRef(tmpElement, tmpElement);
    // Same zeroed-slot pattern as Split: a missing element comes back as null, and the Result
    // carries the status.
    System.Runtime.InteropServices.Marshal.WriteIntPtr (tmpElement, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMetadata_Extract__SWIG_1(swigCPtr, type, tmpElementPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr tmpElementValue = System.Runtime.InteropServices.Marshal.ReadIntPtr (tmpElement);
      System.Runtime.InteropServices.Marshal.FreeHGlobal (tmpElement);
      if (tmpElementValue == IntPtr.Zero) {
        element = null;
      } else {
        element = new CMetadataElement(tmpElementValue, true);
        CMetadataElement.AutoUpcast(ref element);
      }
    }
  }

  /// <summary>
  /// The returned length comes from the native object, which may differ from the element count.
  /// </summary>
  public int GetLength() {
    int ret = ModulePINVOKE.CMetadata_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    // Reads into this object from the native reader; the reader wrapper is not disposed here.
    Result ret = new Result(ModulePINVOKE.CMetadata_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMetadata_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Attach(CMediaProperties properties, CMediaSample sample) {
    // Either argument may be null and is then passed as a zero pointer.
    Result ret = new Result(ModulePINVOKE.CMetadata_Attach(swigCPtr, CMediaProperties.getCPtr(properties), CMediaSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Detach(CMediaProperties properties, CMediaSample sample, uint flags) {
    // This overload passes explicit flags; the one below leaves them to the native overload.
    Result ret = new Result(ModulePINVOKE.CMetadata_Detach__SWIG_0(swigCPtr, CMediaProperties.getCPtr(properties), CMediaSample.getCPtr(sample), flags), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Detach(CMediaProperties properties, CMediaSample sample) {
    Result ret = new Result(ModulePINVOKE.CMetadata_Detach__SWIG_1(swigCPtr, CMediaProperties.getCPtr(properties), CMediaSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CByteArray ToByteArray() {
    // Produces an owned byte array that FromByteArray takes back as input.
    IntPtr cPtr = ModulePINVOKE.CMetadata_ToByteArray(swigCPtr);
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CVariantArray ToVariantArray() {
    IntPtr cPtr = ModulePINVOKE.CMetadata_ToVariantArray(swigCPtr);
    CVariantArray ret = (cPtr == IntPtr.Zero) ? null : new CVariantArray(cPtr, true);
    CVariantArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CProperties GetDescriptiveRepresentation() {
    IntPtr cPtr = ModulePINVOKE.CMetadata_GetDescriptiveRepresentation(swigCPtr);
    CProperties ret = (cPtr == IntPtr.Zero) ? null : new CProperties(cPtr, true);
    CProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides the base method rather than overriding it, so a call through a CObject reference does
  /// not reach this one.
  /// </summary>
  public new uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMetadata_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMetadata_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared new, so collections and other code that calls object.GetHashCode do not use this
  /// native hash.
  /// </summary>
  public new virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMetadata_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a native CString and hides object.ToString, so string formatting and interpolation of
  /// this object still use the base ToString.
  /// </summary>
  public new virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMetadata_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    // Acquire, Release and GetReferences act directly on the native object's reference count;
    // disposing the wrapper does not call Release.
    ModulePINVOKE.CMetadata_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMetadata_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMetadata_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code when the class is initialized; it is the type code that
  /// GetCObjectType and IsType are compared against.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CMetadata_Type_get();
}

}
