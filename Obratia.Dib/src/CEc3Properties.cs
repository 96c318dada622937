/*
 * Wraps a native AC3/E-AC3 properties object so managed code can read and write its data rate and
 * its per-index stream fields. Each wrapper keeps a handle to the native derived object, and the
 * base class keeps the upcast handle. The ownership flag decides whether Dispose deletes the
 * native object. Every accessor forwards to a ModulePINVOKE entry point, then checks the
 * pending-exception slot and rethrows any error the native call recorded, so a native failure
 * surfaces as a managed exception right after the call. The byte and ushort constants are read
 * from native code once, when the type is initialized.
 */
namespace Obratia.Dib {
  using global::System;
  using global::System.Runtime.InteropServices;
  
  /// <summary>
  /// <para>Interface to an Enhanced AC3 properties object, which describes the properties of
  /// audio streams with AC3 or E-AC3 compression.</para>
  /// </summary>
  public class CEc3Properties : CMediaPropertiesExtension {
    /// <summary>
    /// Handle to the native object as this derived type. It is kept apart from the base class
    /// handle because the upcast pointer passed to the base constructor may differ from cPtr.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// cMemoryOwn says whether this wrapper deletes the native object on Dispose. The base receives
    /// the upcast pointer and the same ownership flag.
    /// </summary>
    public CEc3Properties(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CEc3Properties_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Lets callers pass a possibly null wrapper to native entry points: null becomes a zero handle
    /// instead of a NullReferenceException.
    /// </summary>
    public static HandleRef getCPtr(CEc3Properties obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs under a lock on the wrapper so two concurrent Dispose calls cannot both delete the
    /// native object.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          // A non-owning wrapper skips deletion and only forgets its handle.
          if (swigCMemOwn) {
            // The flag is cleared before deleting, so a repeated Dispose never deletes the same
            // object twice.
            swigCMemOwn = false;
            ModulePINVOKE.delete_CEc3Properties(swigCPtr);
          }
          // Zeroing the handle makes every later Dispose skip this block entirely.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Called inside the lock and after the derived handle is cleared, so the base class can
        // release its own upcast handle.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Empty, so the reference passed in comes back unchanged, null or not.
    /// </summary>
    public static void AutoUpcast(ref CEc3Properties dibObject) {
      
    }

    /// <summary>
    /// Wraps the interface pointer of an existing object as a CEc3Properties, and a null argument
    /// yields null. The native object's type is not checked here.
    /// </summary>
    public static CEc3Properties Upcast(CObject dibObject) {
      if (dibObject == null) {
        return null;
      }

      // The new wrapper is created as owner, so an extra reference is taken first to back that
      // ownership, while dibObject keeps the reference it already held.
      dibObject.Acquire();
      CEc3Properties p__1 = new CEc3Properties(dibObject.GetInterfaceCPtr().Handle, true);
      AutoUpcast(ref p__1);
      return p__1;
    }

    /// <summary>
    /// Each read builds a fresh debug view through Module.DebugProperties.Create; nothing is
    /// cached.
    /// </summary>
    public object DebugProperties {
      get {
        return Module.DebugProperties.Create(this);
      }
    }

    /// <summary>
    /// Native type identifier for this class, fetched once when the type is initialized.
    /// </summary>
    public static readonly uint Type = ModulePINVOKE.CEc3Properties_Type_get();
    /// <summary>
    /// Reads properties from a byte buffer; a null buffer is passed as a zero handle. A zero
    /// pointer from native code becomes null, and any other pointer becomes a wrapper that owns the
    /// native object.
    /// </summary>
    public static CEc3Properties Extract(CByteArray buffer) {
      IntPtr cPtr = ModulePINVOKE.CEc3Properties_Extract__SWIG_0(CByteArray.getCPtr(buffer));
      CEc3Properties ret = (cPtr == IntPtr.Zero) ? null : new CEc3Properties(cPtr, true);
      AutoUpcast(ref ret);
      // The check comes after wrapping, so when native code recorded an error the exception is
      // thrown and any wrapper just built is dropped without being returned.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Same steps as the buffer overload, but the properties are read from an E-AC3 sample wrapper.
    /// </summary>
    public static CEc3Properties Extract(CMpeg2Ec3Sample sample) {
      IntPtr cPtr = ModulePINVOKE.CEc3Properties_Extract__SWIG_1(CMpeg2Ec3Sample.getCPtr(sample));
      CEc3Properties ret = (cPtr == IntPtr.Zero) ? null : new CEc3Properties(cPtr, true);
      AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Byte-valued codes whose values are defined in native code and copied here once at type
    /// initialization.
    /// </summary>
    public static readonly byte C1_C2 = ModulePINVOKE.CEc3Properties_C1_C2_get();
    public static readonly byte C = ModulePINVOKE.CEc3Properties_C_get();
    public static readonly byte L_R = ModulePINVOKE.CEc3Properties_L_R_get();
    public static readonly byte L_C_R = ModulePINVOKE.CEc3Properties_L_C_R_get();
    public static readonly byte L_R_Cs = ModulePINVOKE.CEc3Properties_L_R_Cs_get();
    public static readonly byte L_C_R_Cs = ModulePINVOKE.CEc3Properties_L_C_R_Cs_get();
    public static readonly byte L_R_Ls_Rs = ModulePINVOKE.CEc3Properties_L_R_Ls_Rs_get();
    public static readonly byte L_C_R_Ls_Rs = ModulePINVOKE.CEc3Properties_L_C_R_Ls_Rs_get();
    /// <summary>
    /// A second group of byte codes, filled the same way.
    /// </summary>
    public static readonly byte CompleteMain = ModulePINVOKE.CEc3Properties_CompleteMain_get();
    public static readonly byte MusicEffects = ModulePINVOKE.CEc3Properties_MusicEffects_get();
    public static readonly byte VisuallyImpaired = ModulePINVOKE.CEc3Properties_VisuallyImpaired_get();
    public static readonly byte HearingImpaired = ModulePINVOKE.CEc3Properties_HearingImpaired_get();
    public static readonly byte Dialogue = ModulePINVOKE.CEc3Properties_Dialogue_get();
    public static readonly byte Commentary = ModulePINVOKE.CEc3Properties_Commentary_get();
    public static readonly byte Emergency = ModulePINVOKE.CEc3Properties_Emergency_get();
    public static readonly byte VoiceOver_Karaoke = ModulePINVOKE.CEc3Properties_VoiceOver_Karaoke_get();
    /// <summary>
    /// These constants are ushort, the same width as the value taken and returned by
    /// SetChannelLocation and GetChannelLocation.
    /// </summary>
    public static readonly ushort LcRc = ModulePINVOKE.CEc3Properties_LcRc_get();
    public static readonly ushort LrsRrs = ModulePINVOKE.CEc3Properties_LrsRrs_get();
    public static readonly ushort Cs = ModulePINVOKE.CEc3Properties_Cs_get();
    public static readonly ushort Ts = ModulePINVOKE.CEc3Properties_Ts_get();
    public static readonly ushort LsdRsd = ModulePINVOKE.CEc3Properties_LsdRsd_get();
    public static readonly ushort LwRw = ModulePINVOKE.CEc3Properties_LwRw_get();
    public static readonly ushort LvhRvh = ModulePINVOKE.CEc3Properties_LvhRvh_get();
    public static readonly ushort Cvh = ModulePINVOKE.CEc3Properties_Cvh_get();
    public static readonly ushort LFE2 = ModulePINVOKE.CEc3Properties_LFE2_get();
    /// <summary>
    /// Creates a new native object owned by this wrapper. The constructor chain finishes before the
    /// pending-exception check, so a native failure throws only after the wrapper exists.
    /// </summary>
    public CEc3Properties() : this(ModulePINVOKE.new_CEc3Properties(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// A single ushort for the whole object, unlike the indexed fields below.
    /// </summary>
    public ushort GetDataRate() {
      ushort ret = ModulePINVOKE.CEc3Properties_GetDataRate(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetDataRate(ushort value) {
      ModulePINVOKE.CEc3Properties_SetDataRate(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public int GetIndependantSubStreamCount() {
      int ret = ModulePINVOKE.CEc3Properties_GetIndependantSubStreamCount(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetIndependantSubStreamCount(int value) {
      ModulePINVOKE.CEc3Properties_SetIndependantSubStreamCount(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// This and the following indexed accessors pass index straight to native code. No range check
    /// is made on the managed side, so any range rule, such as a limit set by
    /// SetIndependantSubStreamCount, lives in native code.
    /// </summary>
    public byte GetSampleRateCode(int index) {
      byte ret = ModulePINVOKE.CEc3Properties_GetSampleRateCode(swigCPtr, index);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetSampleRateCode(int index, byte value) {
      ModulePINVOKE.CEc3Properties_SetSampleRateCode(swigCPtr, index, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// An int sample rate kept beside the byte code of GetSampleRateCode. Neither setter calls the
    /// other here, so changing one does not update the other from the managed side.
    /// </summary>
    public int GetSampleRate(int index) {
      int ret = ModulePINVOKE.CEc3Properties_GetSampleRate(swigCPtr, index);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetSampleRate(int index, int value) {
      ModulePINVOKE.CEc3Properties_SetSampleRate(swigCPtr, index, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public byte GetBitStreamIdentifier(int index) {
      byte ret = ModulePINVOKE.CEc3Properties_GetBitStreamIdentifier(swigCPtr, index);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetBitStreamIdentifier(int index, byte value) {
      ModulePINVOKE.CEc3Properties_SetBitStreamIdentifier(swigCPtr, index, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public byte GetDialogNormalization(int index) {
      byte ret = ModulePINVOKE.CEc3Properties_GetDialogNormalization(swigCPtr, index);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetDialogNormalization(int index, byte value) {
      ModulePINVOKE.CEc3Properties_SetDialogNormalization(swigCPtr, index, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The bool crosses the boundary through the marshalling declared in ModulePINVOKE.
    /// </summary>
    public bool GetAssociatedService(int index) {
      bool ret = ModulePINVOKE.CEc3Properties_GetAssociatedService(swigCPtr, index);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetAssociatedService(int index, bool value) {
      ModulePINVOKE.CEc3Properties_SetAssociatedService(swigCPtr, index, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public byte GetBitStreamMode(int index) {
      byte ret = ModulePINVOKE.CEc3Properties_GetBitStreamMode(swigCPtr, index);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetBitStreamMode(int index, byte value) {
      ModulePINVOKE.CEc3Properties_SetBitStreamMode(swigCPtr, index, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public byte GetAudioCodingMode(int index) {
      byte ret = ModulePINVOKE.CEc3Properties_GetAudioCodingMode(swigCPtr, index);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetAudioCodingMode(int index, byte value) {
      ModulePINVOKE.CEc3Properties_SetAudioCodingMode(swigCPtr, index, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public bool GetLowFrequencyEffectsOn(int index) {
      bool ret = ModulePINVOKE.CEc3Properties_GetLowFrequencyEffectsOn(swigCPtr, index);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetLowFrequencyEffectsOn(int index, bool value) {
      ModulePINVOKE.CEc3Properties_SetLowFrequencyEffectsOn(swigCPtr, index, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Although it is a count, it is stored as one byte per index, so it ranges from 0 to 255.
    /// </summary>
    public byte GetDependantSubstreamCount(int index) {
      byte ret = ModulePINVOKE.CEc3Properties_GetDependantSubstreamCount(swigCPtr, index);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetDependantSubstreamCount(int index, byte value) {
      ModulePINVOKE.CEc3Properties_SetDependantSubstreamCount(swigCPtr, index, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public ushort GetChannelLocation(int index) {
      ushort ret = ModulePINVOKE.CEc3Properties_GetChannelLocation(swigCPtr, index);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetChannelLocation(int index, ushort value) {
      ModulePINVOKE.CEc3Properties_SetChannelLocation(swigCPtr, index, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The return value reports the flag, and the complexity byte is written through the out
    /// parameter by the native call.
    /// </summary>
    public bool GetDolbyAtmosExtension(out byte complexity) {
      bool ret = ModulePINVOKE.CEc3Properties_GetDolbyAtmosExtension(swigCPtr, out complexity);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Takes only the complexity; no separate on/off value is passed.
    /// </summary>
    public void SetDolbyAtmosExtension(byte complexity) {
      ModulePINVOKE.CEc3Properties_SetDolbyAtmosExtension(swigCPtr, complexity);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// data is an unmanaged pointer handed unchanged to native code, and length comes back through
    /// the out parameter. The managed side neither allocates nor frees that memory, and it passes
    /// no buffer size.
    /// </summary>
    public void GetReservedData(out byte length, IntPtr data) {
      ModulePINVOKE.CEc3Properties_GetReservedData(swigCPtr, out length, data);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// length is a byte, so at most 255 bytes can be described, for example 255 for a full buffer.
    /// The pointer is passed through unchanged.
    /// </summary>
    public void SetReservedData(byte length, IntPtr data) {
      ModulePINVOKE.CEc3Properties_SetReservedData(swigCPtr, length, data);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// A channel count for the entry at index, computed in native code; there is no matching
    /// setter.
    /// </summary>
    public int GetChannels(int index) {
      int ret = ModulePINVOKE.CEc3Properties_GetChannels(swigCPtr, index);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Fills the caller-supplied CProperties rather than returning a new one; a null argument
    /// becomes a zero handle.
    /// </summary>
    public override void GetProperties(CProperties properties) {
      ModulePINVOKE.CEc3Properties_GetProperties(swigCPtr, CProperties.getCPtr(properties));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }
}
