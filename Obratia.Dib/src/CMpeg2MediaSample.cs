/*
 * Wraps a native media sample object in a managed class and sends every member through
 * ModulePINVOKE calls on the stored native pointer. The constructor records the pointer and
 * whether this wrapper owns it. Dispose or the finalizer later passes an owned pointer to the
 * native delete entry point once, then zeroes the handle. After each instance or static native
 * call, a pending native error is checked and rethrown as a managed exception before any result is
 * returned. Upcast builds a new owning wrapper from any CObject, calling Acquire on the source
 * first.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CMpeg2MediaSample : CObject, IDisposable {
  /// <summary>
  /// Native pointer for this object. HandleRef keeps this wrapper reachable for the length of each
  /// P/Invoke call, so the finalizer cannot run mid-call. It becomes a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. It is protected so derived wrappers can
  /// clear it in their own Dispose before calling down to this one.
  /// </summary>
  protected bool swigCMemOwn;

  public CMpeg2MediaSample(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so passing null into a native call sends a null pointer
  /// instead of failing here.
  /// </summary>
  public static HandleRef getCPtr(CMpeg2MediaSample obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Reached only when Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~CMpeg2MediaSample()
  {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the zero-handle check make a repeated or concurrent call do nothing, because the
  /// second caller finds a zero handle. The ownership flag is cleared before the delete call, so a
  /// nested call cannot delete twice. A non-owning wrapper only drops its handle. The disposing
  /// argument is not consulted.
  /// </summary>
  protected virtual void Dispose(bool disposing)
  {
    lock (this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2MediaSample(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Explicit CObject member, hidden from editor completion. It asks native code for this object's
  /// CObject-interface pointer and pairs that pointer with this wrapper so the wrapper stays
  /// reachable while the handle is in use.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CMpeg2MediaSample_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CMpeg2MediaSample dibObject) {
  }

  /// <summary>
  /// Null in gives null out. Acquire runs on the source before the result is created with ownership
  /// set, and the result's Dispose later calls the native delete, so each Upcast adds one Acquire
  /// and one eventual delete. For example, upcasting the same CObject twice gives two owning
  /// wrappers, each backed by its own Acquire.
  /// </summary>
  public static CMpeg2MediaSample Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();

    CMpeg2MediaSample result = new CMpeg2MediaSample(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
	return result;
  }

  /// <summary>
  /// Produced by Module.DebugProperties.Create on every read; this wrapper keeps no copy.
  /// </summary>
  public object DebugProperties
  {
    get { return Module.DebugProperties.Create(this); }
  }

  /// <summary>
  /// Static method: it works on the two timestamp values alone, with no sample pointer involved.
  /// </summary>
  public static long AddTimestamp(long augend, long addend) {
    long ret = ModulePINVOKE.CMpeg2MediaSample_AddTimestamp(augend, addend);
    // Native errors are held as a pending exception during the call and rethrown here, so a
    // failing call throws instead of returning ret.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static long SubtractTimestamp(long minuend, long subtrahend) {
    long ret = ModulePINVOKE.CMpeg2MediaSample_SubtractTimestamp(minuend, subtrahend);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsReference() {
    bool ret = ModulePINVOKE.CMpeg2MediaSample_IsReference(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetPresentationTimestamp() {
    long ret = ModulePINVOKE.CMpeg2MediaSample_GetPresentationTimestamp(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetPresentationTimestamp(long value) {
    // The native status is wrapped in a Result for the caller to inspect, but a pending native
    // exception still throws before the Result is returned.
    Result ret = new Result(ModulePINVOKE.CMpeg2MediaSample_SetPresentationTimestamp(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetDecodingTimestamp() {
    long ret = ModulePINVOKE.CMpeg2MediaSample_GetDecodingTimestamp(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetDecodingTimestamp(long value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2MediaSample_SetDecodingTimestamp(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CByteArray GetPrivateData() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2MediaSample_GetPrivateData(swigCPtr);
    // A zero pointer from native code becomes null. Otherwise the CByteArray wrapper is created
    // with its ownership flag set to true.
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetPrivateData(CByteArray value) {
    // getCPtr turns a null value into a null native pointer instead of throwing here.
    Result ret = new Result(ModulePINVOKE.CMpeg2MediaSample_SetPrivateData(swigCPtr, CByteArray.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetPosition() {
    long ret = ModulePINVOKE.CMpeg2MediaSample_GetPosition(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetOffset() {
    int ret = ModulePINVOKE.CMpeg2MediaSample_GetOffset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetOffset(int value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2MediaSample_SetOffset(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetIndex() {
    int ret = ModulePINVOKE.CMpeg2MediaSample_GetIndex(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetFlags() {
    uint ret = ModulePINVOKE.CMpeg2MediaSample_GetFlags(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFlags(uint flags) {
    ModulePINVOKE.CMpeg2MediaSample_SetFlags(swigCPtr, flags);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual int GetLength() {
    int ret = ModulePINVOKE.CMpeg2MediaSample_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each Read and Write overload calls its own native entry point. They are virtual, so a derived
  /// wrapper such as CMpeg2NullMediaSample can send selected overloads to its own native functions.
  /// </summary>
  public virtual Result Read(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2MediaSample_Read__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Read(CMemoryStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2MediaSample_Read__SWIG_1(swigCPtr, CMemoryStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Read(CStream stream, int length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2MediaSample_Read__SWIG_2(swigCPtr, CStream.getCPtr(stream), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Read(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2MediaSample_Read__SWIG_3(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Write(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2MediaSample_Write__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2MediaSample_Write__SWIG_1(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2MediaSample_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2MediaSample_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual rather than override, so it hides object.GetHashCode. Calls made through an
  /// object reference, including those from hash-based collections, use the default managed hash,
  /// not this native one.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg2MediaSample_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This method hides object.ToString rather than overriding it, and it returns CString.
  /// Formatting the object through an object reference still uses the default ToString. Returns
  /// null when native code returns a zero pointer.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2MediaSample_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences act on the native object directly and do not touch the
  /// managed ownership flag that Dispose checks.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpeg2MediaSample_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg2MediaSample_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2MediaSample_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
