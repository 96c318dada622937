/*
 * Wraps a native subtitle object that collects CStlSubtitle entries and reports begin and end
 * times, a cumulative status byte and a length. Subtitles are added one at a time with AddSubtitle
 * and listed through a CStlSubtitleEnumerator. The whole object can be read from or written to a
 * CStream or a CByteArray. Ownership, disposal and Upcast follow the same pattern as CStackTrace:
 * an owning HandleRef, a single delete under a lock, and an extra Acquire before an interface
 * pointer is rewrapped. Each method checks SWIGPendingException after its native call and
 * rethrows.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CStlCumulativeSubtitle : CObject, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Cleared before the native delete in Dispose, so the object is never deleted twice through this
  /// wrapper.
  /// </summary>
  protected bool swigCMemOwn;

  public CStlCumulativeSubtitle(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CStlCumulativeSubtitle obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CStlCumulativeSubtitle() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means the wrapper is already disposed, so further Dispose or finalizer calls
      // do nothing.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CStlCumulativeSubtitle(swigCPtr);
        }
        // Zeroed whether or not the object was owned, so the wrapper no longer refers to it.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CStlCumulativeSubtitle_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CStlCumulativeSubtitle dibObject) {
  }

  public static CStlCumulativeSubtitle Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    // Takes an extra reference first, because the new wrapper owns its pointer and deletes it on
    // Dispose separately from dibObject.
    dibObject.Acquire();
    CStlCumulativeSubtitle result = new CStlCumulativeSubtitle(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  public object DebugProperties {
            get {
                return Module.DebugProperties.Create(this);
            }
        }
  /// <summary>
  /// Creates a new native object and takes ownership of it.
  /// </summary>
  public CStlCumulativeSubtitle() : this(ModulePINVOKE.new_CStlCumulativeSubtitle(), true) {
    if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public long GetBegin() {
    long ret = ModulePINVOKE.CStlCumulativeSubtitle_GetBegin(swigCPtr);
    if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetEnd() {
    long ret = ModulePINVOKE.CStlCumulativeSubtitle_GetEnd(swigCPtr);
    if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetPresentationInterval(long time, out long begin, out long end) {
    // Passes time in and returns begin and end through out parameters. Both are assigned by the
    // out marshaling whatever the bool result is.
    bool ret = ModulePINVOKE.CStlCumulativeSubtitle_GetPresentationInterval(swigCPtr, time, out begin, out end);
    if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetCumulativeStatus() {
    byte ret = ModulePINVOKE.CStlCumulativeSubtitle_GetCumulativeStatus(swigCPtr);
    if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CStlSubtitleEnumerator GetSubtitles() {
    IntPtr cPtr = ModulePINVOKE.CStlCumulativeSubtitle_GetSubtitles(swigCPtr);
    // A zero pointer gives null. Otherwise the enumerator owns its native pointer, and unlike the
    // CString results no AutoUpcast call follows.
    CStlSubtitleEnumerator ret = (cPtr == IntPtr.Zero) ? null : new CStlSubtitleEnumerator(cPtr, true);
    if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddSubtitle(CStlSubtitle subtitle) {
    // Passes subtitle as its native handle, so a null subtitle sends a zero pointer.
    Result ret = new Result(ModulePINVOKE.CStlCumulativeSubtitle_AddSubtitle(swigCPtr, CStlSubtitle.getCPtr(subtitle)), true);
    if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetLength() {
    int ret = ModulePINVOKE.CStlCumulativeSubtitle_GetLength(swigCPtr);
    if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CStream stream) {
    // Read and Write each come in a CStream form and a CByteArray form, and the stream is passed
    // by its handle.
    Result ret = new Result(ModulePINVOKE.CStlCumulativeSubtitle_Read__SWIG_0(swigCPtr, CStream.getCPtr(stream)), true);
    if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CStlCumulativeSubtitle_Read__SWIG_1(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CStlCumulativeSubtitle_Write__SWIG_0(swigCPtr, CStream.getCPtr(stream)), true);
    if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(out CByteArray buffer) {
    // Uses the same eight-byte slot as the out-parameter Open calls. The slot is zeroed before the
    // call, then read and freed in finally, and the result is wrapped as an owning CByteArray only
    // when it is non-zero.
    IntPtr ptr = Marshal.AllocHGlobal(8);
    HandleRef tempHandleRef = new HandleRef(ptr, ptr);
    Marshal.WriteIntPtr(ptr, IntPtr.Zero);
    try {
      Result rv = new Result(ModulePINVOKE.CStlCumulativeSubtitle_Write__SWIG_1(swigCPtr, tempHandleRef), true);
      if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return rv;
    }
    finally {
      // Runs even when the pending exception is rethrown, so buffer is always assigned and the
      // slot always freed.
      IntPtr outPtr = Marshal.ReadIntPtr(ptr);
      Marshal.FreeHGlobal(ptr);
      if (outPtr == IntPtr.Zero) {
         buffer = null;
      } else {
        buffer = new CByteArray(outPtr, true);
        CByteArray.AutoUpcast(ref buffer);
      }
    }
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CStlCumulativeSubtitle_GetCObjectType(swigCPtr);
    if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  virtual public bool IsType(uint type) {
    bool ret = ModulePINVOKE.CStlCumulativeSubtitle_IsType(swigCPtr, type);
    if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

      /// <summary>Returns a unique hashcode for this object.
            /// <para>The returned value represents information similar to the @ C # GetHashCode method of the .NET System.Object and Java's Object.
        virtual public int GetHashCode() {
          int ret = ModulePINVOKE.CStlCumulativeSubtitle_GetHashCode(swigCPtr);
          if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
  }

    /// <summary>Returns a string representation.
            /// <para>The returned string represents the object and can include debugging information.
        virtual public CString ToString() {
          IntPtr cPtr = ModulePINVOKE.CStlCumulativeSubtitle_ToString(swigCPtr);
          CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
          CString.AutoUpcast(ref ret);
          if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
  }

    /// <summary>Acquire a strong reference on this object.
        public void Acquire() {
          // Adds a reference to the native object. Upcast calls this before it builds an owning
          // wrapper around an interface pointer.
          ModulePINVOKE.CStlCumulativeSubtitle_Acquire(swigCPtr);
          if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

    /// <summary>Release a strong reference count from this object.
        public void Release() {
          ModulePINVOKE.CStlCumulativeSubtitle_Release(swigCPtr);
          if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    // Returns the native reference count, which Acquire and Release change.
    int ret = ModulePINVOKE.CStlCumulativeSubtitle_GetReferences(swigCPtr);
    if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
