/*
 * Wraps one native analysis element, which New creates by type and which CAnalysis and its
 * enumerator also return. The element can be serialized through binary reader and writer handles,
 * CStream objects or CByteArray buffers, and it exposes its length, properties and type checks.
 * Each call passes the held pointer to ModulePINVOKE and then rethrows any exception the native
 * side left pending. Ownership follows the same flag-and-handle scheme as CAnalysis: only an
 * owning wrapper deletes the native element, and only on its first Dispose.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CAnalysisElement : CObject, IDisposable {
  /// <summary>
  /// Native element pointer, kept alive for the duration of each call through the HandleRef.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps the pointer without contacting native code. CAnalysis.GetElement and the enumerator pass
  /// true here, so their results delete the element when disposed.
  /// </summary>
  public CAnalysisElement(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Turns a null element into a zero handle; CAnalysis.AddElement and RemoveElement rely on this
  /// to pass a null element.
  /// </summary>
  public static HandleRef getCPtr(CAnalysisElement obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CAnalysisElement() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Deletes the native element only when owned, clears ownership before the delete, and then
  /// zeroes the handle, so a second Dispose does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAnalysisElement(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    IntPtr cPtr = ModulePINVOKE.CAnalysisElement_CObject_GetInterfaceCPtr(swigCPtr.Handle);
    return new HandleRef(this, cPtr);
  }

  /// <summary>
  /// The body is empty, so every caller gets back the same reference it passed in.
  /// </summary>
  public static void AutoUpcast(ref CAnalysisElement dibObject) {
  }
  public static CAnalysisElement Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    // Acquire on the source comes before the new owning wrapper is made, because that wrapper's
    // Dispose deletes the interface pointer independently of the source.
    dibObject.Acquire();
    CAnalysisElement upcast = new CAnalysisElement(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref upcast);
    return upcast;
  }
  public object DebugProperties {
    get { return Module.DebugProperties.Create(this);}
  }

  /// <summary>
  /// Asks native code for a new element of the given type. Returns null when native code returns a
  /// zero pointer, for example if it cannot create that type.
  /// </summary>
  public static CAnalysisElement New(uint type) {
    IntPtr cPtr = ModulePINVOKE.CAnalysisElement_New(type);
    CAnalysisElement ret = (cPtr == IntPtr.Zero) ? null : new CAnalysisElement(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetLength() {
    int ret = ModulePINVOKE.CAnalysisElement_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads through an opaque reader handle, with length passed on unchanged to native code. This
  /// overload and the Write taking a writer handle are the virtual ones.
  /// </summary>
  public virtual Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CAnalysisElement_Read__SWIG_0(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CAnalysisElement_Write__SWIG_0(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same read, taken from a CStream; a null stream becomes a null pointer through getCPtr.
  /// </summary>
  public Result Read(CStream stream, int length) {
    Result ret = new Result(ModulePINVOKE.CAnalysisElement_Read__SWIG_1(swigCPtr, CStream.getCPtr(stream), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads from a byte buffer without a separate length argument.
  /// </summary>
  public Result Read(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CAnalysisElement_Read__SWIG_2(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native code writes a new buffer pointer into an unmanaged slot, and the finally block turns
  /// that slot into the out argument.
  /// </summary>
  public Result Write(out CByteArray buffer) {
    // Eight bytes fit one pointer on both 32-bit and 64-bit processes.
    IntPtr outPtr = Marshal.AllocHGlobal(8);
    HandleRef arg0 = new HandleRef(outPtr, outPtr);
    // The slot starts at zero, so buffer comes back null when native code stores nothing.
    Marshal.WriteIntPtr(outPtr, IntPtr.Zero);
    Result ret;
    try {
      ret = new Result(ModulePINVOKE.CAnalysisElement_Write__SWIG_1(swigCPtr, arg0), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } finally {
      // The finally block runs even when a pending exception is rethrown. The slot is freed and
      // buffer assigned on every path, including that one.
      IntPtr outCPtr = Marshal.ReadIntPtr(outPtr);
      Marshal.FreeHGlobal(outPtr);
      if (outCPtr == IntPtr.Zero) {
        buffer = null;
      } else {
        // The wrapper owns the returned buffer, so disposing it deletes the native byte array.
        buffer = new CByteArray(outCPtr, true);
        CByteArray.AutoUpcast(ref buffer);
      }
    }
    return ret;
  }

  public Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CAnalysisElement_Write__SWIG_2(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CProperties GetDescriptiveRepresentation() {
    IntPtr cPtr = ModulePINVOKE.CAnalysisElement_GetDescriptiveRepresentation(swigCPtr);
    CProperties ret = (cPtr == IntPtr.Zero) ? null : new CProperties(cPtr, true);
    CProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the caller's properties object to native code and returns the outcome as an owned
  /// Result.
  /// </summary>
  public virtual Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CAnalysisElement_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CAnalysisElement_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CAnalysisElement_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared without override, so it hides Object.GetHashCode. Callers typed as object, including
  /// default-comparer collections, get the runtime hash.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CAnalysisElement_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared with new, so Object.ToString callers such as string formatting never reach this
  /// method.
  /// </summary>
  public new virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CAnalysisElement_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences forward directly to the native element.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CAnalysisElement_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CAnalysisElement_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CAnalysisElement_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
