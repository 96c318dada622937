/*
 * Wraps a native AC-3 properties object in a managed class. Each getter and setter passes the
 * native pointer in swigCPtr to a matching ModulePINVOKE entry point, then rethrows any exception
 * the native call left pending. Instances come from the public constructor, from either Extract
 * overload, or from Upcast over an existing CObject. Each of these paths creates the wrapper with
 * cMemoryOwn set to true, so Dispose later deletes the native object. The static readonly fields
 * read their values once from native getters when the type is initialized, and GetProperties
 * copies the native state into a caller-supplied CProperties.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;
public class CAc3Properties : CDecoderSpecificProperties {
  /// <summary>
  /// Holds the pointer this class uses for its own native calls; the base constructor receives a
  /// separately upcast pointer, so the two are kept apart.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cPtr goes through CAc3Properties_SWIGUpcast before reaching the base constructor, while
  /// swigCPtr keeps the original value; cMemoryOwn decides whether Dispose deletes the native
  /// object.
  /// </summary>
  public CAc3Properties(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAc3Properties_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero-handle HandleRef, so callers can pass a null object across
  /// interop without checking it first.
  /// </summary>
  public static HandleRef getCPtr(CAc3Properties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock stops two concurrent Dispose calls from both deleting. swigCMemOwn is cleared before
  /// delete_CAc3Properties, and swigCPtr is reset to zero, so any later call skips the whole block;
  /// base.Dispose runs on every call.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn)
        {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAc3Properties(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// These values come from native getters when the type is initialized rather than being
  /// compile-time constants, so they cannot be used as switch case labels or attribute arguments.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CAc3Properties_Type_get();
  public static readonly byte C1_C2 = ModulePINVOKE.CAc3Properties_C1_C2_get();
  public static readonly byte C = ModulePINVOKE.CAc3Properties_C_get();
  public static readonly byte L_R = ModulePINVOKE.CAc3Properties_L_R_get();
  public static readonly byte L_C_R = ModulePINVOKE.CAc3Properties_L_C_R_get();
  public static readonly byte L_R_Cs = ModulePINVOKE.CAc3Properties_L_R_Cs_get();
  public static readonly byte L_C_R_Cs = ModulePINVOKE.CAc3Properties_L_C_R_Cs_get();
  public static readonly byte L_R_Ls_Rs = ModulePINVOKE.CAc3Properties_L_R_Ls_Rs_get();
  public static readonly byte L_C_R_Ls_Rs = ModulePINVOKE.CAc3Properties_L_C_R_Ls_Rs_get();
  public static readonly byte CompleteMain = ModulePINVOKE.CAc3Properties_CompleteMain_get();
  public static readonly byte MusicEffects = ModulePINVOKE.CAc3Properties_MusicEffects_get();
  public static readonly byte VisuallyImpaired = ModulePINVOKE.CAc3Properties_VisuallyImpaired_get();
  public static readonly byte HearingImpaired = ModulePINVOKE.CAc3Properties_HearingImpaired_get();
  public static readonly byte Dialogue = ModulePINVOKE.CAc3Properties_Dialogue_get();
  public static readonly byte Commentary = ModulePINVOKE.CAc3Properties_Commentary_get();
  public static readonly byte Emergency = ModulePINVOKE.CAc3Properties_Emergency_get();
  public static readonly byte VoiceOver_Karaoke = ModulePINVOKE.CAc3Properties_VoiceOver_Karaoke_get();

  /// <summary>
  /// The body is empty, so passing a reference through it leaves the reference unchanged.
  /// </summary>
  public static void AutoUpcast(ref CAc3Properties dibObject) {
  }

  /// <summary>
  /// A null input returns null without calling native code. Otherwise Acquire is called on the
  /// source before a new owning wrapper (cMemoryOwn true) is built around the same interface
  /// pointer, so two managed objects then refer to it.
  /// </summary>
  public static CAc3Properties Upcast(CObject dibObject) {
      if (dibObject == null) return null;
      dibObject.Acquire();
      CAc3Properties derived = new CAc3Properties(dibObject.GetInterfaceCPtr().Handle, true);
      AutoUpcast(ref derived);
      return derived;
  }

  /// <summary>
  /// A new debug view is created on every read; nothing is cached.
  /// </summary>
  public object DebugProperties { get { return Module.DebugProperties.Create(this); }}


  /// <summary>
  /// A zero pointer from native code yields null rather than a wrapper; a pending native exception
  /// is thrown only after the wrapper has been built.
  /// </summary>
  static public CAc3Properties Extract(CByteArray buffer) {
    IntPtr cPtr = ModulePINVOKE.CAc3Properties_Extract__SWIG_0(CByteArray.getCPtr(buffer));
    CAc3Properties ret = (cPtr == IntPtr.Zero) ? null : new CAc3Properties(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Works the same way as the buffer overload but reads from a sample; a null sample reaches
  /// native code as a zero handle through getCPtr.
  /// </summary>
  static public CAc3Properties Extract(CMpeg2Ac3Sample sample) {
    IntPtr cPtr = ModulePINVOKE.CAc3Properties_Extract__SWIG_1(CMpeg2Ac3Sample.getCPtr(sample));
    CAc3Properties ret = (cPtr == IntPtr.Zero) ? null : new CAc3Properties(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Allocates a new native object that this wrapper owns and will delete on Dispose.
  /// </summary>
  public CAc3Properties() : this(ModulePINVOKE.new_CAc3Properties(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Sample rate is exposed both as a byte code and as an int, each with its own native getter and
  /// setter; nothing in this class keeps the two in step.
  /// </summary>
  public byte GetSampleRateCode() {
    byte ret = ModulePINVOKE.CAc3Properties_GetSampleRateCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSampleRateCode(byte value) {
    ModulePINVOKE.CAc3Properties_SetSampleRateCode(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetSampleRate() {
    int ret = ModulePINVOKE.CAc3Properties_GetSampleRate(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSampleRate(int value) {
    ModulePINVOKE.CAc3Properties_SetSampleRate(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetBitStreamIdentifier() {
    byte ret = ModulePINVOKE.CAc3Properties_GetBitStreamIdentifier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBitStreamIdentifier(byte value) {
    ModulePINVOKE.CAc3Properties_SetBitStreamIdentifier(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetBitStreamMode() {
    byte ret = ModulePINVOKE.CAc3Properties_GetBitStreamMode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBitStreamMode(byte value) {
    ModulePINVOKE.CAc3Properties_SetBitStreamMode(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetAudioCodingMode() {
    byte ret = ModulePINVOKE.CAc3Properties_GetAudioCodingMode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAudioCodingMode(byte value) {
    ModulePINVOKE.CAc3Properties_SetAudioCodingMode(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Channels can only be read here; there is no matching setter.
  /// </summary>
  public int GetChannels() {
    int ret = ModulePINVOKE.CAc3Properties_GetChannels(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native bool crosses interop directly, with no conversion in this wrapper.
  /// </summary>
  public bool GetLowFrequencyEffectsOn() {
    bool ret = ModulePINVOKE.CAc3Properties_GetLowFrequencyEffectsOn(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLowFrequencyEffectsOn(bool value) {
    ModulePINVOKE.CAc3Properties_SetLowFrequencyEffectsOn(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetDialogNormalization() {
    byte ret = ModulePINVOKE.CAc3Properties_GetDialogNormalization(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDialogNormalization(byte value) {
    ModulePINVOKE.CAc3Properties_SetDialogNormalization(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetBitRateCode() {
    byte ret = ModulePINVOKE.CAc3Properties_GetBitRateCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBitRateCode(byte value) {
    ModulePINVOKE.CAc3Properties_SetBitRateCode(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Like sample rate, bit rate has a separate code pair and int pair, and this class does not link
  /// them.
  /// </summary>
  public int GetBitRate() {
    int ret = ModulePINVOKE.CAc3Properties_GetBitRate(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBitRate(int value) {
    ModulePINVOKE.CAc3Properties_SetBitRate(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overrides the base method and fills the caller's CProperties through its native pointer; a
  /// null argument becomes a zero handle through CProperties.getCPtr.
  /// </summary>
  public override void GetProperties(CProperties properties) {
    ModulePINVOKE.CAc3Properties_GetProperties(swigCPtr, CProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
