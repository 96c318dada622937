/*
 * Reads, writes, parses, serializes and deserializes XML documents, elements and nodes by
 * forwarding each call to one native serializer object reached through swigCPtr. Each method wraps
 * the native return value as an owned Result and then rethrows any exception the native side left
 * pending. The Serialize overloads that produce a CString or CByteArray pass native code an
 * unmanaged slot to fill with a pointer, then wrap whatever it wrote. The stream overloads write
 * straight into the given CStream, and Deserialize reads back from a string, byte array or stream.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CXmlSerialization : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper must delete the native object; Dispose clears it before deleting,
  /// so deletion happens at most once.
  /// </summary>
  protected bool swigCMemOwn;

  public CXmlSerialization(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native code receives a null pointer rather than a
  /// managed exception being raised here.
  /// </summary>
  public static HandleRef getCPtr(CXmlSerialization obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Passes false so that only the native-side release in Dispose(bool) runs from the finalizer
  /// thread.
  /// </summary>
  ~CXmlSerialization() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // After an explicit Dispose the native object is already released, so the finalizer is
    // suppressed.
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock and the zeroed handle make a repeated or concurrent Dispose skip the native delete;
    // a wrapper that never owned its pointer only drops the handle.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CXmlSerialization(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Creates a fresh native serializer that this wrapper owns, and raises any exception reported
  /// during native construction.
  /// </summary>
  public CXmlSerialization() : this(ModulePINVOKE.new_CXmlSerialization(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds the Result before checking for a pending native exception, so a failure surfaces as a
  /// thrown exception rather than only in the Result.
  /// </summary>
  public virtual Result Read(CXmlDocument document) {
    Result ret = new Result(ModulePINVOKE.CXmlSerialization_Read__SWIG_0(swigCPtr, CXmlDocument.getCPtr(document)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Write(CXmlDocument document) {
    Result ret = new Result(ModulePINVOKE.CXmlSerialization_Write__SWIG_0(swigCPtr, CXmlDocument.getCPtr(document)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Read(CXmlElement element) {
    Result ret = new Result(ModulePINVOKE.CXmlSerialization_Read__SWIG_1(swigCPtr, CXmlElement.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Write(CXmlElement element) {
    Result ret = new Result(ModulePINVOKE.CXmlSerialization_Write__SWIG_1(swigCPtr, CXmlElement.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes any CXmlNode as parent, while the overload below takes a CXmlElement; both return the
  /// native Result unchanged.
  /// </summary>
  public virtual Result Parse(CXmlNode parent) {
    Result ret = new Result(ModulePINVOKE.CXmlSerialization_Parse__SWIG_0(swigCPtr, CXmlNode.getCPtr(parent)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Parse(CXmlElement element) {
    Result ret = new Result(ModulePINVOKE.CXmlSerialization_Parse__SWIG_1(swigCPtr, CXmlElement.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native code writes the address of a new string into an unmanaged slot, and the finally block
  /// turns that address into the out value.
  /// </summary>
  public Result Serialize(out CString string_, CXmlDocument.Options options) {
    // Eight bytes hold one pointer in both 32-bit and 64-bit processes.
    IntPtr swig_string_with_ownership_target0 = Marshal.AllocHGlobal(8);
    HandleRef swig_string_with_ownership_targetRef0 = new HandleRef(swig_string_with_ownership_target0, swig_string_with_ownership_target0);
    // Zeroing the slot means that if native code writes nothing, the read below sees zero and
    // string_ becomes null.
    Marshal.WriteIntPtr(swig_string_with_ownership_target0, IntPtr.Zero);
    try {      Result ret = new Result(ModulePINVOKE.CXmlSerialization_Serialize__SWIG_0(swigCPtr, swig_string_with_ownership_targetRef0, (int)options), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      // Runs even when a pending exception is thrown above, so the slot is always freed and
      // string_ is always assigned before control leaves.
      IntPtr swig_target_ownership0 = Marshal.ReadIntPtr(swig_string_with_ownership_target0);
      Marshal.FreeHGlobal(swig_string_with_ownership_target0);
      if (swig_target_ownership0 == IntPtr.Zero)
        string_ = null;
      else {
        // The CString is created as owner, so the caller must dispose it to release the native
        // string.
        string_ = new CString(swig_target_ownership0, true);
        CString.AutoUpcast(ref string_);
      }
    }
  }

  /// <summary>
  /// Same slot handling as the overload above, without passing an Options value to native code.
  /// </summary>
  public Result Serialize(out CString string_) {
    IntPtr swig_string_with_ownership_target0 = Marshal.AllocHGlobal(8);
    HandleRef swig_string_with_ownership_targetRef0 = new HandleRef(swig_string_with_ownership_target0, swig_string_with_ownership_target0);
    Marshal.WriteIntPtr(swig_string_with_ownership_target0, IntPtr.Zero);
    try {      Result ret = new Result(ModulePINVOKE.CXmlSerialization_Serialize__SWIG_1(swigCPtr, swig_string_with_ownership_targetRef0), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      IntPtr swig_target_ownership0 = Marshal.ReadIntPtr(swig_string_with_ownership_target0);
      Marshal.FreeHGlobal(swig_string_with_ownership_target0);
      if (swig_target_ownership0 == IntPtr.Zero)
        string_ = null;
      else {
        string_ = new CString(swig_target_ownership0, true);
        CString.AutoUpcast(ref string_);
      }
    }
  }

  /// <summary>
  /// Fills a CByteArray in place of a CString; an unwritten slot still yields a null buffer.
  /// </summary>
  public Result Serialize(out CByteArray buffer, CXmlDocument.Options options) {
    IntPtr swig_buffer_with_ownership_target0 = Marshal.AllocHGlobal(8);
    HandleRef swig_buffer_with_ownership_targetRef0 = new HandleRef(swig_buffer_with_ownership_target0, swig_buffer_with_ownership_target0);
    Marshal.WriteIntPtr(swig_buffer_with_ownership_target0, IntPtr.Zero);
    // Options is passed as its int value, which native code reads as flags or a mode.
    try {      Result ret = new Result(ModulePINVOKE.CXmlSerialization_Serialize__SWIG_2(swigCPtr, swig_buffer_with_ownership_targetRef0, (int)options), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      IntPtr swig_target_ownership0 = Marshal.ReadIntPtr(swig_buffer_with_ownership_target0);
      Marshal.FreeHGlobal(swig_buffer_with_ownership_target0);
      if (swig_target_ownership0 == IntPtr.Zero)
        buffer = null;
      else {
        buffer = new CByteArray(swig_target_ownership0, true);
        CByteArray.AutoUpcast(ref buffer);
      }
    }
  }

  /// <summary>
  /// Options-free byte-array variant with the same slot, free and ownership steps.
  /// </summary>
  public Result Serialize(out CByteArray buffer) {
    IntPtr swig_buffer_with_ownership_target0 = Marshal.AllocHGlobal(8);
    HandleRef swig_buffer_with_ownership_targetRef0 = new HandleRef(swig_buffer_with_ownership_target0, swig_buffer_with_ownership_target0);
    Marshal.WriteIntPtr(swig_buffer_with_ownership_target0, IntPtr.Zero);
    try {      Result ret = new Result(ModulePINVOKE.CXmlSerialization_Serialize__SWIG_3(swigCPtr, swig_buffer_with_ownership_targetRef0), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      IntPtr swig_target_ownership0 = Marshal.ReadIntPtr(swig_buffer_with_ownership_target0);
      Marshal.FreeHGlobal(swig_buffer_with_ownership_target0);
      if (swig_target_ownership0 == IntPtr.Zero)
        buffer = null;
      else {
        buffer = new CByteArray(swig_target_ownership0, true);
        CByteArray.AutoUpcast(ref buffer);
      }
    }
  }

  /// <summary>
  /// No out slot is needed here, because native code writes the output directly into the supplied
  /// CStream.
  /// </summary>
  public Result Serialize(CStream stream, CXmlDocument.Options options) {
    Result ret = new Result(ModulePINVOKE.CXmlSerialization_Serialize__SWIG_4(swigCPtr, CStream.getCPtr(stream), (int)options), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Stream variant that omits Options.
  /// </summary>
  public Result Serialize(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CXmlSerialization_Serialize__SWIG_5(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hands the source string to native code; success or failure is reported only through the Result
  /// or a rethrown pending exception.
  /// </summary>
  public Result Deserialize(CString string_) {
    Result ret = new Result(ModulePINVOKE.CXmlSerialization_Deserialize__SWIG_0(swigCPtr, CString.getCPtr(string_)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the string overload, with the input taken from a CByteArray.
  /// </summary>
  public Result Deserialize(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CXmlSerialization_Deserialize__SWIG_1(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads input from a CStream; a null stream reaches native code as a zero handle.
  /// </summary>
  public Result Deserialize(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CXmlSerialization_Deserialize__SWIG_2(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
