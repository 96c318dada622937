/*
 * Wraps a native AES3 channel status object whose per-channel fields are read and written by
 * channel and index. The getters return a Result and pass the value back through an out parameter,
 * while the setters return only a Result. Sample frequency codes are static bytes read from native
 * code and are meant for GetSampleFrequency and SetSampleFrequency. The class implements CObject
 * directly, so it owns its own finalizer, ownership flag and dispose logic.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2Aes3ChannelStatus : CObject, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag declared here; Dispose clears it before deleting, so the native object is
  /// deleted at most once.
  /// </summary>
  protected bool swigCMemOwn;
  
  /// <summary>
  /// The pointer is stored as given, with no conversion, because there is no wrapper base class.
  /// </summary>
  public CMpeg2Aes3ChannelStatus(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  public static HandleRef getCPtr(CMpeg2Aes3ChannelStatus obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  /// <summary>
  /// The finalizer catches wrappers that were never disposed and calls Dispose(false).
  /// </summary>
  ~CMpeg2Aes3ChannelStatus() {
    Dispose(false);
  }
  
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }
  
  /// <summary>
  /// Under the instance lock, the first call deletes an owned object and zeroes the handle; later
  /// calls find zero and return.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2Aes3ChannelStatus(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }
  
  /// <summary>
  /// These four codes are read from native code once, in the type initializer; compare results
  /// against them instead of literal values.
  /// </summary>
  public static readonly byte FrequencyNotIndicated = ModulePINVOKE.CMpeg2Aes3ChannelStatus_FrequencyNotIndicated_get();
  public static readonly byte Frequency48000Hz = ModulePINVOKE.CMpeg2Aes3ChannelStatus_Frequency48000Hz_get();
  public static readonly byte Frequency44100Hz = ModulePINVOKE.CMpeg2Aes3ChannelStatus_Frequency44100Hz_get();
  public static readonly byte Frequency32000Hz = ModulePINVOKE.CMpeg2Aes3ChannelStatus_Frequency32000Hz_get();
  
  /// <summary>
  /// Explicit CObject implementation, hidden from editor browsing. Each call asks native code again
  /// for the interface pointer of the current handle.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr()
  {
    return new HandleRef(this, ModulePINVOKE.CMpeg2Aes3ChannelStatus_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }
  public static void AutoUpcast(ref CMpeg2Aes3ChannelStatus dibObject)
  {
  }
  public static CMpeg2Aes3ChannelStatus Upcast(CObject dibObject)
  {
    if (dibObject == null)
    {
      return null;
    }
    // Acquire is called on the source before an owning wrapper is created from its interface
    // pointer.
    dibObject.Acquire();
    CMpeg2Aes3ChannelStatus result = new CMpeg2Aes3ChannelStatus(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }
  public object DebugProperties
  {
    get
    {
      return Module.DebugProperties.Create(this);
    }
  }


  /// <summary>
  /// Creates a new native object owned by this wrapper.
  /// </summary>
  public CMpeg2Aes3ChannelStatus() : this(ModulePINVOKE.new_CMpeg2Aes3ChannelStatus(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The frequency code comes back through value, and the returned Result carries the native
  /// status.
  /// </summary>
  public Result GetSampleFrequency(int channel, out byte value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Aes3ChannelStatus_GetSampleFrequency(swigCPtr, channel, out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The channel and value are passed through unchecked; any range check happens in native code and
  /// shows in the Result.
  /// </summary>
  public Result SetSampleFrequency(int channel, byte value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Aes3ChannelStatus_SetSampleFrequency(swigCPtr, channel, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The byte at the given channel and index comes back through data; both indexes are passed
  /// through unchecked.
  /// </summary>
  public Result GetData(int channel, int index, out byte data) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Aes3ChannelStatus_GetData(swigCPtr, channel, index, out data), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetData(int channel, int index, byte data) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Aes3ChannelStatus_SetData(swigCPtr, channel, index, data), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Insert and Extract take only a channel number and report status through an owned Result.
  /// </summary>
  public Result Insert(int channel) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Aes3ChannelStatus_Insert(swigCPtr, channel), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Extract(int channel) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Aes3ChannelStatus_Extract(swigCPtr, channel), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2Aes3ChannelStatus_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2Aes3ChannelStatus_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg2Aes3ChannelStatus_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg2Aes3ChannelStatus_ToString(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
CString.AutoUpcast(ref ret);;
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire and Release forward straight to native code, and Upcast calls Acquire on its source
  /// before building an owning wrapper.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpeg2Aes3ChannelStatus_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg2Aes3ChannelStatus_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native reference count as an int.
  /// </summary>
  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2Aes3ChannelStatus_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
