namespace Obratia.Dib {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

/// <remarks>The CDevice class.</remarks>
public class CDevice : IProperties, CObject {
  /// <summary>
  /// Pointer typed as this class. The base holds the same native object through an upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the converted pointer, and both levels share one ownership flag.
  /// </summary>
  public CDevice(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CDevice_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CDevice obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Clearing the shared flag here keeps base.Dispose from deleting the object a second time.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CDevice(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <exclude />
  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // This is an explicit interface member, reachable only through a CObject reference, which is
    // how Upcast obtains the pointer.
    return new HandleRef(this, ModulePINVOKE.CDevice_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CDevice dibObject) {}

  /// <exclude />
  public static CDevice Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }

    // The wrapper below is created as owner, so it takes its own native reference first.
    dibObject.Acquire();
    CDevice result = new CDevice(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  public object DebugProperties {
    get { return Module.DebugProperties.Create(this); }
  }

  /// <returns>The requested value.</returns>
  public virtual CString GetName() {
    IntPtr cPtr = ModulePINVOKE.CDevice_GetName(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <returns>The requested value.</returns>
  public virtual int GetStreamCount() {
    int ret = ModulePINVOKE.CDevice_GetStreamCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <param name="index">Input parameter.</param>
  /// <param name="stream">Output parameter.</param>
  public virtual Result GetStream(int index, out CDeviceStream stream) {
    // Unmanaged pointer-sized slot for the stream, zeroed so that stream stays null if native code
    // does not write it.
    System.IntPtr swig_ptrTo_stream = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(typeof(System.IntPtr)));
    global::System.Runtime.InteropServices.HandleRef swig_ptrTo_stream_handle = new global::System.Runtime.InteropServices.HandleRef(swig_ptrTo_stream, swig_ptrTo_stream);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(swig_ptrTo_stream, System.IntPtr.Zero); 
    try {
      Result ret = new Result(ModulePINVOKE.CDevice_GetStream(swigCPtr, index, swig_ptrTo_stream_handle), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // Always runs, so stream is assigned and the slot is freed even when an exception is
      // rethrown. Check both the Result and stream for null before use.
      System.IntPtr cPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(swig_ptrTo_stream);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(swig_ptrTo_stream);
      stream = (cPtr == System.IntPtr.Zero) ? null : new CDeviceStream(cPtr, true);
      if (stream != null) CDeviceStream.AutoUpcast(ref stream);
    }
  }

  /// <remarks>Not all Dynamo IO devices have SDI outputs.</remarks>
  /// <returns>The requested value.</returns>
  public virtual int GetSdiOutputCount() {
    int ret = ModulePINVOKE.CDevice_GetSdiOutputCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <remarks>The CDevice MultiFormatMode call provides control of the format limitation in non-MultiFormat stream modes. This is for two reasons: 1) the original Dynamo IO devices (limited to HD/SD) only supported HD and SD when outputting SDI; and 2) the propagation of MultiFormat change events can be interpreted to mean that there was a real format change event. Therefore, to avoid confusion, when not in MultiFormat stream mode the default for MultiFormat is false. The alternative approach to using this call and the MultiFormatMode is to use the interlace pipe settings of LowField, HighField and BottomField, which both sets the pipe format resolution to SD and the MultiFormat mode to true. If MultiFormat mode is true when in a non-MultiFormat stream mode, the pipe format resolution must be set to SD.</remarks>
  /// <param name="multiFormatMode">Input parameter.</param>
  public virtual Result SetMultiFormatMode(bool multiFormatMode) {
    // Rejection is reported through the returned Result. This method throws only on a pending
    // native exception.
    Result ret = new Result(ModulePINVOKE.CDevice_SetMultiFormatMode(swigCPtr, multiFormatMode), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <remarks>Some Dynamo IO devices can use a reference signal as their source of timing. For those that do, the reference signal can be a VLR-1, the SDI input on the first input, or DVG-1. If the reference input is set to VLR-1 without a VLR-1 being connected, then the reference output follow Dynamo mic rate.</remarks>
  /// <param name="refInput">Input parameter.</param>
  public virtual Result SetReferenceInputSource(uint refInput) {
    // refInput is a plain uint, and C# does not convert an enum to uint implicitly. For example,
    // pass (uint)ReferenceInputSource.FreeRun, which is 9.
    Result ret = new Result(ModulePINVOKE.CDevice_SetReferenceInputSource(swigCPtr, refInput), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <remarks>The Lightbox uses a third mode of readback capture identfied as TSI - True Segmented Frame. tsiMode allows the Lightbox capture frame delivery support to be switched between TSF and PSF mode. The allocated I/O stream format must match the decoder pipe or encoder pipe format before this call can succeed. Capture clients (Decoder and Pixel Analyzer) will not deliver frames while TSI/TSF mode transition is in progress. This setting only affects the Main1 channel of the RGB-0 stream. It has no effect on any other device or device channel.</remarks>
  /// <param name="tsiMode">Input parameter.</param>
  public virtual Result SetTsiMode(bool tsiMode) {
    Result ret = new Result(ModulePINVOKE.CDevice_SetTsiMode(swigCPtr, tsiMode), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <remarks>SetUseProgressiveOverPsf determines whether or not progressive frame delivery is preferred over PSF (Psuedo Segmented Frame) delivery. Practically, this call determines whether or not DVEncode should prefer to display frames decoded as progressive. On the hardware level, either field-based or redudant progressive frame delivery over SDI is valid for PsF frames. This setting then determines which delivery type the Encode client attempts to use. The default enable setting is True. This setting only affects the Main1 channel of the I/O stream. It has no effect on any other device or device channel.</remarks>
  /// <param name="useProgressiveOverPsf">Input parameter.</param>
  public virtual Result SetUseProgressiveOverPsf(bool useProgressiveOverPsf) {
    // The value is passed straight to native code; check the Result to see whether it was
    // accepted.
    Result ret = new Result(ModulePINVOKE.CDevice_SetUseProgressiveOverPsf(swigCPtr, useProgressiveOverPsf), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <remarks>SetChannel allows the Lightbox capture channel to be switched. The stream mode must currently be RGB-0 and a decoder must be active in either Low-Latency or Base mode before the channel will be switched. Capture clients (Decoder and Pixel Analyzer) will not deliver frames while channel transition is in progress. This setting only affects the RGB-0 stream on Lightbox devices. It has no effect on any other device or device channel.</remarks>
  /// <param name="channel">Input parameter.</param>
  public virtual Result SetChannel(uint channel) {
    // channel is passed to native code unchanged. Any range check happens in native code, and a
    // refusal shows up in the Result.
    Result ret = new Result(ModulePINVOKE.CDevice_SetChannel(swigCPtr, channel), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <returns>The requested value.</returns>
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CDevice_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <param name="type">Input parameter.</param>
  /// <returns>The Boolean response.</returns>
  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CDevice_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CDevice_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CDevice_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Adds a native reference, as Upcast does. Pair it with Release so the count that GetReferences
  /// reports returns to its earlier value.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CDevice_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CDevice_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <returns>The requested value.</returns>
  public int GetReferences() {
    int ret = ModulePINVOKE.CDevice_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Values count up from External = 0: Input1 to Input8 are 1 to 8, FreeRun is 9 and Invalid is
  /// 10. Inserting or reordering members shifts every later number sent as refInput.
  /// </summary>
  public enum ReferenceInputSource {
    External = 0,
    Input1,
    Input2,
    Input3,
    Input4,
    Input5,
    Input6,
    Input7,
    Input8,
    FreeRun,
    Invalid
  }
}

}
