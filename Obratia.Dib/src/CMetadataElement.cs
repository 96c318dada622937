/*
 * Wraps a native metadata element in a managed class. Each instance holds a native pointer in
 * swigCPtr and a flag saying whether it owns that pointer, and every member forwards to a matching
 * ModulePINVOKE entry point. After each native call the code checks SWIGPendingException and
 * rethrows any pending exception before returning. Methods that hand back native objects wrap
 * non-zero pointers in new owning wrappers and turn a zero pointer into null. Out parameters
 * travel through a small unmanaged slot that the native side fills, and disposal or finalization
 * deletes the native element only when this wrapper owns it.
 */
namespace Obratia.Dib {

public class CMetadataElement : CObject, System.IDisposable {
  /// <summary>
  /// Pairs the native pointer with this wrapper, so the wrapper stays reachable while a native call
  /// that received the handle is running. It is reset to a zero handle after disposal.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native element on disposal. It is cleared before the
  /// delete so the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Takes an existing native pointer without checking it. Pass cMemoryOwn true only when nothing
  /// else will delete the same pointer, since every owning wrapper deletes its pointer on disposal.
  /// </summary>
  public CMetadataElement(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives native calls the handle of obj. A null obj yields a zero-pointer handle instead of
  /// throwing, so static members such as Clone pass a null pointer through to the native side.
  /// </summary>
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(CMetadataElement obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was not called, because Dispose suppresses finalization.
  /// </summary>
  ~CMetadataElement() {
    Dispose(false);
  }

  /// <summary>
  /// Releases the native element now and removes this object from finalization so the cleanup does
  /// not run a second time.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock stops a finalizer and an explicit Dispose, or two Dispose calls, from deleting the
  /// same pointer. After the first pass the handle is zero and later calls do nothing. A non-owning
  /// wrapper only drops its handle, and the disposing flag is not consulted.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMetadataElement(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Asks the native side for this element's CObject interface pointer and wraps it with this
  /// wrapper as the keep-alive object, without taking ownership of the returned pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  global::System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() {
    return new global::System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CMetadataElement_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Has an empty body, so every call that passes a wrapper through it leaves the reference
  /// unchanged.
  /// </summary>
  public static void AutoUpcast(ref CMetadataElement dibObject) {
  }

  /// <summary>
  /// Returns null for null input. Otherwise it calls Acquire on the source first, then wraps the
  /// interface pointer as an owning CMetadataElement. The source and the new wrapper then each hold
  /// their own handle, and the new one deletes its pointer on disposal.
  /// </summary>
  public static CMetadataElement Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    dibObject.Acquire();
    CMetadataElement result = new CMetadataElement(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  /// <summary>
  /// Builds a new debug view each time the property is read.
  /// </summary>
  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Creates a native element for the given type code. A zero pointer from the native side becomes
  /// null.
  /// </summary>
  public static CMetadataElement New(uint type) {
    global::System.IntPtr cPtr = ModulePINVOKE.CMetadataElement_New(type);
    CMetadataElement ret = (cPtr == global::System.IntPtr.Zero) ? null : new CMetadataElement(cPtr, true);
    AutoUpcast(ref ret);
    // This check comes after wrapping, so a pending native exception is thrown even when a wrapper
    // was already built, and that wrapper is then left for the finalizer.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passing null sends a zero pointer to the native clone call through getCPtr.
  /// </summary>
  public static CMetadataElement Clone(CMetadataElement element) {
    global::System.IntPtr cPtr = ModulePINVOKE.CMetadataElement_Clone(CMetadataElement.getCPtr(element));
    CMetadataElement ret = (cPtr == global::System.IntPtr.Zero) ? null : new CMetadataElement(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owning CVariant, or null when the native side produces no description.
  /// </summary>
  public static CVariant ToPropertiesDescription(CMetadataElement element) {
    global::System.IntPtr cPtr = ModulePINVOKE.CMetadataElement_ToPropertiesDescription(CMetadataElement.getCPtr(element));
    CVariant ret = (cPtr == global::System.IntPtr.Zero) ? null : new CVariant(cPtr, true);
    CVariant.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsDisplayOrder() {
    bool ret = ModulePINVOKE.CMetadataElement_IsDisplayOrder(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned Result owns the native value it wraps, as with every Result built in this class.
  /// </summary>
  public virtual Result SetDisplayOrder(bool value) {
    Result ret = new Result(ModulePINVOKE.CMetadataElement_SetDisplayOrder(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CDataReference GetDataReference() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMetadataElement_GetDataReference__SWIG_0(swigCPtr);
    CDataReference ret = (cPtr == global::System.IntPtr.Zero) ? null : new CDataReference(cPtr, true);
    CDataReference.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetDataReference(CDataReference reference) {
    Result ret = new Result(ModulePINVOKE.CMetadataElement_SetDataReference(swigCPtr, CDataReference.getCPtr(reference)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Insert(CMetadataElement element) {
    Result ret = new Result(ModulePINVOKE.CMetadataElement_Insert(swigCPtr, CMetadataElement.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Merge and Write(out CByteArray) use the same out-parameter pattern. The 8 bytes hold one
  /// native pointer on both 32-bit and 64-bit processes. The slot is zeroed first, so a native call
  /// that writes nothing leaves it at IntPtr.Zero.
  /// </summary>
  public virtual Result Extract(uint type, out CMetadataElement element) {
    global::System.IntPtr p = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(8); global::System.Runtime.InteropServices.HandleRef ph = new global::System.Runtime.InteropServices.HandleRef(this, p); global::System.Runtime.InteropServices.Marshal.WriteIntPtr(p, global::System.IntPtr.Zero);
    try {
    Result ret = new Result(ModulePINVOKE.CMetadataElement_Extract__SWIG_0(swigCPtr, type, ph), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally { global::System.IntPtr v = global::System.Runtime.InteropServices.Marshal.ReadIntPtr(p); global::System.Runtime.InteropServices.Marshal.FreeHGlobal(p);
      if (v == global::System.IntPtr.Zero) {
        element = null;
      } else {
        element = new CMetadataElement(v, true);
        AutoUpcast(ref element);
      }
    }
  }

  /// <summary>
  /// Unlike the out overload, this one returns the element directly and reports no Result. A zero
  /// pointer becomes null, so a caller cannot tell a native failure from an absent element.
  /// </summary>
  public CMetadataElement Extract(uint type) {
    global::System.IntPtr cPtr = ModulePINVOKE.CMetadataElement_Extract__SWIG_1(swigCPtr, type);
    CMetadataElement ret = (cPtr == global::System.IntPtr.Zero) ? null : new CMetadataElement(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same slot handling as Extract(uint, out ...), so merged is null unless the native
  /// call stored a pointer in the slot.
  /// </summary>
  public virtual Result Merge(CMetadataElement element, out CMetadataElement merged) {
    global::System.IntPtr p = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(8); global::System.Runtime.InteropServices.HandleRef ph = new global::System.Runtime.InteropServices.HandleRef(this, p); global::System.Runtime.InteropServices.Marshal.WriteIntPtr(p, global::System.IntPtr.Zero);
    try {
    Result ret = new Result(ModulePINVOKE.CMetadataElement_Merge(swigCPtr, CMetadataElement.getCPtr(element), ph), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally { global::System.IntPtr v = global::System.Runtime.InteropServices.Marshal.ReadIntPtr(p); global::System.Runtime.InteropServices.Marshal.FreeHGlobal(p);
      if (v == global::System.IntPtr.Zero) {
        merged = null;
      } else {
        merged = new CMetadataElement(v, true);
        AutoUpcast(ref merged);
      }
    }
  }

  public virtual SWIGTYPE_p_CBinary__ByteOrder GetByteOrder() {
    // Wraps the returned value in an owning SWIGTYPE_p_CBinary__ByteOrder holder.
    SWIGTYPE_p_CBinary__ByteOrder ret = new SWIGTYPE_p_CBinary__ByteOrder(ModulePINVOKE.CMetadataElement_GetByteOrder(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetLength() {
    int ret = ModulePINVOKE.CMetadataElement_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The length is passed through as is, with no range check on the managed side. The same holds
  /// for Read(CStream, int).
  /// </summary>
  public virtual Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CMetadataElement_Read__SWIG_0(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMetadataElement_Write__SWIG_0(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CStream stream, int length) {
    Result ret = new Result(ModulePINVOKE.CMetadataElement_Read__SWIG_1(swigCPtr, CStream.getCPtr(stream), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads from the whole byte array. A null buffer reaches the native side as a zero pointer
  /// through getCPtr.
  /// </summary>
  public Result Read(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMetadataElement_Read__SWIG_2(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Serializes into a native byte array returned through the slot. buffer is null when the native
  /// call stored no pointer, whatever the Result says.
  /// </summary>
  public Result Write(out CByteArray buffer) {
    global::System.IntPtr p = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(8); global::System.Runtime.InteropServices.HandleRef ph = new global::System.Runtime.InteropServices.HandleRef(this, p); global::System.Runtime.InteropServices.Marshal.WriteIntPtr(p, global::System.IntPtr.Zero);
    try {
    Result ret = new Result(ModulePINVOKE.CMetadataElement_Write__SWIG_1(swigCPtr, ph), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally { global::System.IntPtr v = global::System.Runtime.InteropServices.Marshal.ReadIntPtr(p); global::System.Runtime.InteropServices.Marshal.FreeHGlobal(p);
      if (v == global::System.IntPtr.Zero) {
        buffer = null;
      } else {
        buffer = new CByteArray(v, true);
        CByteArray.AutoUpcast(ref buffer);
      }
    }
  }

  public Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMetadataElement_Write__SWIG_2(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Attach and Detach pass both handles through getCPtr, so a null properties or sample argument
  /// arrives at the native side as a zero pointer.
  /// </summary>
  public virtual Result Attach(CMediaProperties properties, CMediaSample sample) {
    Result ret = new Result(ModulePINVOKE.CMetadataElement_Attach(swigCPtr, CMediaProperties.getCPtr(properties), CMediaSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Detach(CMediaProperties properties, CMediaSample sample) {
    Result ret = new Result(ModulePINVOKE.CMetadataElement_Detach(swigCPtr, CMediaProperties.getCPtr(properties), CMediaSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Encode(CMediaProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMetadataElement_Encode(swigCPtr, CMediaProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Decode(CMediaProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMetadataElement_Decode(swigCPtr, CMediaProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMetadataElement_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMetadataElement_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMetadataElement_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the hash computed by the native element, not one based on this managed wrapper's
  /// identity.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMetadataElement_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owning native CString wrapper, or null when the native side returns a zero pointer.
  /// </summary>
  public virtual CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMetadataElement_ToString(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences act on the native element directly and never touch
  /// swigCMemOwn. Upcast relies on Acquire before it wraps a new owning handle.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMetadataElement_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMetadataElement_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMetadataElement_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
