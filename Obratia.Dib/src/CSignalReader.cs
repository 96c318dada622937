/*
 * Extends the signal wrapper with media reading. A static Create builds a reader for a numeric
 * type, typed SetProperty overloads configure it, and the Read*Sample calls fetch one video, audio
 * or subtitle sample for a media index into an out parameter. Every member forwards this reader's
 * own native handle to a matching ModulePINVOKE entry point and rethrows any pending native
 * exception afterwards. Each SetProperty overload targets a separate native entry point chosen by
 * the .NET type of the value. The overload the compiler picks therefore decides which native
 * conversion runs.
 */
namespace Obratia.Dib {
 using System;
 using System.Runtime.InteropServices;

public class CSignalReader : CSignal {
  /// <summary>
  /// Handle to the object as a CSignalReader, kept apart from the CSignal handle that the base
  /// constructor receives through CSignalReader_SWIGUpcast.
  /// </summary>
  private HandleRef swigCPtr;

  public CSignalReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSignalReader_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CSignalReader obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Clearing the shared flag first means CSignal.Dispose, which runs next and tests the
          // same inherited flag, skips its own native delete. The object is therefore deleted
          // once, through the most derived type.
          ModulePINVOKE.delete_CSignalReader(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CSignalReader dibObject) {
  }

  public static CSignalReader Upcast(CObject dibObject) {
    if (dibObject == null) {
        return null;
    }
    // Acquire is called before wrapping, so the owning wrapper built from the interface pointer
    // holds its own claim on the native object.
    dibObject.Acquire();
    CSignalReader upcast = new CSignalReader(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref upcast);
    return upcast;
  }

  public object DebugProperties {
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  public static CSignalReader Create(uint type) {
    // The uint type selects what native code creates. A zero pointer comes back as null unless the
    // call also left a pending exception, in which case that exception is thrown instead.
    IntPtr cPtr = ModulePINVOKE.CSignalReader_Create(type);
    CSignalReader ret = (cPtr == IntPtr.Zero) ? null : new CSignalReader(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared with new, not override, so this overload runs only when the reference's static type
  /// is CSignalReader; through a CSignal or CProperties reference the base version for PropertyName
  /// and CVariant is called.
  /// </summary>
  new public Result SetProperty(PropertyName name, CVariant value) {
    Result ret = new Result(ModulePINVOKE.CSignalReader_SetProperty__SWIG_0_0(swigCPtr, PropertyName.getCPtr(name), CVariant.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the virtual base member, so this native entry point is used whatever reference type
  /// the caller holds.
  /// </summary>
  public override Result SetProperty(CString name, CVariant value) {
    Result ret = new Result(ModulePINVOKE.CSignalReader_SetProperty__SWIG_0_1(swigCPtr, CString.getCPtr(name), CVariant.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Length and data reach native code exactly as given, with no managed check that data points to
  /// at least length bytes; the caller must ensure that it does.
  /// </summary>
  public override Result SetProperty(PropertyName name, int length, IntPtr data) {
    Result ret = new Result(ModulePINVOKE.CSignalReader_SetProperty__SWIG_0_2(swigCPtr, PropertyName.getCPtr(name), length, data), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// From here on the overloads are not virtual and exist only on this class. A literal 5 picks the
  /// int overload, 5L the long one and 5.0 the double one, each with its own native entry point.
  /// </summary>
  public Result SetProperty(PropertyName name, bool value) {
    Result ret = new Result(ModulePINVOKE.CSignalReader_SetProperty__SWIG_0_3(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, char value) {
    Result ret = new Result(ModulePINVOKE.CSignalReader_SetProperty__SWIG_0_4(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, sbyte value) {
    Result ret = new Result(ModulePINVOKE.CSignalReader_SetProperty__SWIG_0_5(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, byte value) {
    Result ret = new Result(ModulePINVOKE.CSignalReader_SetProperty__SWIG_0_6(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, short value) {
    Result ret = new Result(ModulePINVOKE.CSignalReader_SetProperty__SWIG_0_7(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, ushort value) {
    Result ret = new Result(ModulePINVOKE.CSignalReader_SetProperty__SWIG_0_8(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, int value) {
    Result ret = new Result(ModulePINVOKE.CSignalReader_SetProperty__SWIG_0_9(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, uint value) {
    Result ret = new Result(ModulePINVOKE.CSignalReader_SetProperty__SWIG_0_10(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, long value) {
    Result ret = new Result(ModulePINVOKE.CSignalReader_SetProperty__SWIG_0_13(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, ulong value) {
    Result ret = new Result(ModulePINVOKE.CSignalReader_SetProperty__SWIG_0_14(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, float value) {
    Result ret = new Result(ModulePINVOKE.CSignalReader_SetProperty__SWIG_0_15(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, double value) {
    Result ret = new Result(ModulePINVOKE.CSignalReader_SetProperty__SWIG_0_16(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, IntPtr value) {
    Result ret = new Result(ModulePINVOKE.CSignalReader_SetProperty__SWIG_0_17(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The managed string is passed straight to the native entry point and marshalled by the interop
  /// layer for the duration of the call.
  /// </summary>
  public Result SetProperty(PropertyName name, string value) {
    Result ret = new Result(ModulePINVOKE.CSignalReader_SetProperty__SWIG_0_18(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, SWIGTYPE_p_wchar_t value) {
    Result ret = new Result(ModulePINVOKE.CSignalReader_SetProperty__SWIG_0_19(swigCPtr, PropertyName.getCPtr(name), SWIGTYPE_p_wchar_t.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, CObject value) {
    // CObject values are passed by their interface pointer rather than a class handle, and null
    // maps to a zero handle.
    Result ret = new Result(ModulePINVOKE.CSignalReader_SetProperty__SWIG_0_20(swigCPtr, PropertyName.getCPtr(name), (value == null) ? new HandleRef(null, IntPtr.Zero) : value.GetInterfaceCPtr()), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, CString value) {
    Result ret = new Result(ModulePINVOKE.CSignalReader_SetProperty__SWIG_0_21(swigCPtr, PropertyName.getCPtr(name), CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, CByteArray value) {
    Result ret = new Result(ModulePINVOKE.CSignalReader_SetProperty__SWIG_0_22(swigCPtr, PropertyName.getCPtr(name), CByteArray.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, CProperties value) {
    Result ret = new Result(ModulePINVOKE.CSignalReader_SetProperty__SWIG_0_23(swigCPtr, PropertyName.getCPtr(name), CProperties.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, CVariantArray value) {
    Result ret = new Result(ModulePINVOKE.CSignalReader_SetProperty__SWIG_0_24(swigCPtr, PropertyName.getCPtr(name), CVariantArray.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result ReadVideoSample(int index, out CVideoSample sample) {
    // Uses the same out-pointer pattern as CSignal.Message: a zeroed 8-byte slot receives the
    // native sample pointer and is read and freed in finally.
    IntPtr samplePtr = Marshal.AllocHGlobal(8);
    HandleRef sampleRef = new HandleRef(samplePtr, samplePtr);
    Marshal.WriteIntPtr(samplePtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CSignalReader_ReadVideoSample(swigCPtr, index, sampleRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(samplePtr);
      Marshal.FreeHGlobal(samplePtr);
      // A slot left at zero yields a null sample whatever the Result says, so callers should check
      // both the Result and the sample.
      if (cPtr == IntPtr.Zero)
        sample = null;
      else {
        // The sample wrapper owns its native object, so the caller is responsible for disposing
        // it.
        sample = new CVideoSample(cPtr, true);
        CVideoSample.AutoUpcast(ref sample);
      }
    }
  }

  public virtual Result ReadAudioSample(int index, out CAudioSample sample) {
    // Identical to ReadVideoSample except for the native entry point and the wrapper type built
    // from the returned pointer.
    IntPtr samplePtr = Marshal.AllocHGlobal(8);
    HandleRef sampleRef = new HandleRef(samplePtr, samplePtr);
    Marshal.WriteIntPtr(samplePtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CSignalReader_ReadAudioSample(swigCPtr, index, sampleRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(samplePtr);
      Marshal.FreeHGlobal(samplePtr);
      if (cPtr == IntPtr.Zero)
        sample = null;
      else {
        sample = new CAudioSample(cPtr, true);
        CAudioSample.AutoUpcast(ref sample);
      }
    }
  }

  public virtual Result ReadSubtitleSample(int index, out CSubtitleSample sample) {
    // Same pattern again, producing a CSubtitleSample from the slot.
    IntPtr samplePtr = Marshal.AllocHGlobal(8);
    HandleRef sampleRef = new HandleRef(samplePtr, samplePtr);
    Marshal.WriteIntPtr(samplePtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CSignalReader_ReadSubtitleSample(swigCPtr, index, sampleRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(samplePtr);
      Marshal.FreeHGlobal(samplePtr);
      if (cPtr == IntPtr.Zero)
        sample = null;
      else {
        sample = new CSubtitleSample(cPtr, true);
        CSubtitleSample.AutoUpcast(ref sample);
      }
    }
  }

  public virtual Result Describe() {
    Result ret = new Result(ModulePINVOKE.CSignalReader_Describe(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the other index parameters here, this one is a uint, so a caller holding an int must
  /// cast it explicitly.
  /// </summary>
  public virtual uint GetVideoDecompressorType(uint index) {
    uint ret = ModulePINVOKE.CSignalReader_GetVideoDecompressorType(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result DrainAudioQueue(int index) {
    // Takes an int media index like ReadAudioSample and returns the native result wrapped as an
    // owned Result.
    Result ret = new Result(ModulePINVOKE.CSignalReader_DrainAudioQueue(swigCPtr, index), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
