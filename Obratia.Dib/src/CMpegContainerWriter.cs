/*
 * Wraps a native MPEG container writer object and exposes native routines that turn generic audio,
 * video and subtitle properties and samples into container-specific extension boxes and samples.
 * An instance holds only a native pointer and an ownership flag. The constructor sets them, and
 * Dispose or the finalizer clears them; the static GetExtension and GetSample methods use neither.
 * Each static method passes native handles to a ModulePINVOKE entry point, wraps the returned
 * value in a Result, and rethrows any exception the native call left pending. Outputs come back
 * either through a caller-supplied pointer-to-pointer wrapper or through out parameters filled
 * from a temporary unmanaged slot.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CMpegContainerWriter : IDisposable {
  /// <summary>
  /// Native object address, paired with this wrapper in a HandleRef so the wrapper stays reachable
  /// while any native call that receives it is running. It is reset to zero once released, which
  /// makes repeated Dispose calls do nothing.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. It is cleared before the delete call so
  /// the object is deleted at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer, and cMemoryOwn decides whether Dispose deletes it. Passing
  /// false leaves the native object's lifetime to whoever created it.
  /// </summary>
  public CMpegContainerWriter(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives native calls the handle for obj, or a zero handle when obj is null, so a null wrapper
  /// reaches native code as a null pointer.
  /// </summary>
  public static HandleRef getCPtr(CMpegContainerWriter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization. It passes
  /// false, though Dispose(bool) treats both values the same way.
  /// </summary>
  ~CMpegContainerWriter() {
    Dispose(false);
  }

  /// <summary>
  /// Releases the native object now and takes this instance off the finalizer queue, so no second
  /// release is attempted at collection.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Frees the native object at most once, whichever of Dispose or the finalizer arrives first.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    // The lock serializes calls on this instance so the handle check, delete and reset are not
    // interleaved between threads.
    lock(this) {
      // A zero handle means the object was already released or never set, so nothing is done.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before deleting, so any later call finds the flag false and cannot delete
          // again.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpegContainerWriter(swigCPtr);
        }
        // The handle is reset even for non-owned pointers, so after disposal the wrapper no longer
        // refers to the native object.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Passes the audio properties and the caller's pointer-to-pointer wrapper for an MHA
  /// configuration box to native code. Whatever the native routine produces goes through that
  /// wrapper, not through the return value. The GetExtension overloads below follow the same
  /// pattern and differ only in box type and entry point number.
  /// </summary>
  public static Result GetExtension(CAudioProperties properties, SWIGTYPE_p_p_Obratia__Dib__CMpeg4MhaConfigurationBox extension) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerWriter_GetExtension__SWIG_0(CAudioProperties.getCPtr(properties), SWIGTYPE_p_p_Obratia__Dib__CMpeg4MhaConfigurationBox.getCPtr(extension)), true);
    // Native failures are recorded as a pending exception instead of being thrown across the
    // boundary. This check turns one into a managed throw before the Result reaches the caller.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Elementary stream descriptor variant, routed to entry point __SWIG_1.
  /// </summary>
  public static Result GetExtension(CAudioProperties properties, SWIGTYPE_p_p_Obratia__Dib__CMpeg4ElementaryStreamDescriptor extension) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerWriter_GetExtension__SWIG_1(CAudioProperties.getCPtr(properties), SWIGTYPE_p_p_Obratia__Dib__CMpeg4ElementaryStreamDescriptor.getCPtr(extension)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result GetExtension(CAudioProperties properties, SWIGTYPE_p_p_Obratia__Dib__CMpeg4Ac3SpecificBox extension) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerWriter_GetExtension__SWIG_2(CAudioProperties.getCPtr(properties), SWIGTYPE_p_p_Obratia__Dib__CMpeg4Ac3SpecificBox.getCPtr(extension)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result GetExtension(CAudioProperties properties, SWIGTYPE_p_p_Obratia__Dib__CMpeg4Ec3SpecificBox extension) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerWriter_GetExtension__SWIG_3(CAudioProperties.getCPtr(properties), SWIGTYPE_p_p_Obratia__Dib__CMpeg4Ec3SpecificBox.getCPtr(extension)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result GetExtension(CAudioProperties properties, SWIGTYPE_p_p_Obratia__Dib__CMpeg4Ac4SpecificBox extension) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerWriter_GetExtension__SWIG_4(CAudioProperties.getCPtr(properties), SWIGTYPE_p_p_Obratia__Dib__CMpeg4Ac4SpecificBox.getCPtr(extension)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The parameter is named ddts here and udts in the next overload instead of extension; the
  /// handling is identical.
  /// </summary>
  public static Result GetExtension(CAudioProperties properties, SWIGTYPE_p_p_Obratia__Dib__CMpeg4DtsHdSpecificBox ddts) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerWriter_GetExtension__SWIG_5(CAudioProperties.getCPtr(properties), SWIGTYPE_p_p_Obratia__Dib__CMpeg4DtsHdSpecificBox.getCPtr(ddts)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result GetExtension(CAudioProperties properties, SWIGTYPE_p_p_Obratia__Dib__CMpeg4DtsUhdSpecificBox udts) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerWriter_GetExtension__SWIG_6(CAudioProperties.getCPtr(properties), SWIGTYPE_p_p_Obratia__Dib__CMpeg4DtsUhdSpecificBox.getCPtr(udts)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result GetExtension(CAudioProperties properties, SWIGTYPE_p_p_Obratia__Dib__CMpeg4AlacSpecificBox extension) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerWriter_GetExtension__SWIG_7(CAudioProperties.getCPtr(properties), SWIGTYPE_p_p_Obratia__Dib__CMpeg4AlacSpecificBox.getCPtr(extension)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result GetExtension(CAudioProperties properties, SWIGTYPE_p_p_Obratia__Dib__CMpeg4AppleAudioChannelLayout extension) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerWriter_GetExtension__SWIG_8(CAudioProperties.getCPtr(properties), SWIGTYPE_p_p_Obratia__Dib__CMpeg4AppleAudioChannelLayout.getCPtr(extension)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Generic channel layout variant, the last of the ten GetExtension overloads, routed to
  /// __SWIG_9.
  /// </summary>
  public static Result GetExtension(CAudioProperties properties, SWIGTYPE_p_p_Obratia__Dib__CMpeg4ChannelLayout extension) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerWriter_GetExtension__SWIG_9(CAudioProperties.getCPtr(properties), SWIGTYPE_p_p_Obratia__Dib__CMpeg4ChannelLayout.getCPtr(extension)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Video overloads take both the stream properties and the generic sample. This one hands its
  /// output back through a caller-supplied wrapper for an MPEG-1 video sample pointer.
  /// </summary>
  public static Result GetSample(CVideoProperties properties, CVideoSample video, SWIGTYPE_p_p_Obratia__Dib__CMpeg1VideoSample media) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerWriter_GetSample__SWIG_0(CVideoProperties.getCPtr(properties), CVideoSample.getCPtr(video), SWIGTYPE_p_p_Obratia__Dib__CMpeg1VideoSample.getCPtr(media)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// MPEG-1 audio counterpart of the overload above, using the same caller-supplied wrapper style.
  /// </summary>
  public static Result GetSample(CAudioProperties properties, CAudioSample audio, SWIGTYPE_p_p_Obratia__Dib__CMpeg1AudioSample media) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerWriter_GetSample__SWIG_1(CAudioProperties.getCPtr(properties), CAudioSample.getCPtr(audio), SWIGTYPE_p_p_Obratia__Dib__CMpeg1AudioSample.getCPtr(media)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an MPEG-2 video sample and its access unit information through out parameters instead
  /// of a pointer wrapper. Both are filled from temporary unmanaged slots after the native call.
  /// </summary>
  public static Result GetSample(CVideoProperties properties, CVideoSample video, out CMpeg2VideoSample media, out CMpeg2AuInformation info) {
    // Eight bytes hold a pointer in both 32-bit and 64-bit processes; ReadIntPtr later reads only
    // IntPtr.Size of them.
    IntPtr __p_media = Marshal.AllocHGlobal(8);
    HandleRef pmedia_h = new HandleRef(__p_media, __p_media);
    // The slot is zeroed first so that, if native code writes nothing into it, the out parameter
    // below comes back null.
    Marshal.WriteIntPtr(__p_media, IntPtr.Zero);
    IntPtr __p_info = Marshal.AllocHGlobal(8);
    HandleRef pinfo_h = new HandleRef(__p_info, __p_info);
    Marshal.WriteIntPtr(__p_info, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpegContainerWriter_GetSample__SWIG_2(CVideoProperties.getCPtr(properties), CVideoSample.getCPtr(video), pmedia_h, pinfo_h), true);
      // Throwing here still runs the finally block, so the slots are freed and both out parameters
      // are assigned before the exception leaves.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // The slot is read before it is freed, because the address is invalid after FreeHGlobal.
      IntPtr ____media = Marshal.ReadIntPtr(__p_media);
      Marshal.FreeHGlobal(__p_media);
      // A zero pointer left in the slot becomes a null out parameter rather than a wrapper around
      // address zero.
      if (____media == IntPtr.Zero) {
        media = null;
      }
      else {
        // The wrapper is created with ownership true, so disposing or finalizing it deletes the
        // native sample. This also happens when the native call threw, which leaves cleanup to the
        // finalizer. AutoUpcast receives media by ref and so may replace this wrapper.
        media = new CMpeg2VideoSample(____media, true);
        CMpeg2VideoSample.AutoUpcast(ref media);
      }
      // The second slot is handled the same way but independently of the first, so either output
      // can be null while the other is set.
      IntPtr ____info = Marshal.ReadIntPtr(__p_info);
      Marshal.FreeHGlobal(__p_info);
      if (____info == IntPtr.Zero) {
        info = null;
      }
      else {
        info = new CMpeg2AuInformation(____info, true);
        CMpeg2AuInformation.AutoUpcast(ref info);
      }
    }
  }

  /// <summary>
  /// Same two-output pattern as the MPEG-2 video overload, producing an AVC sample plus access unit
  /// information from entry point __SWIG_3.
  /// </summary>
  public static Result GetSample(CVideoProperties properties, CVideoSample video, out CMpeg2AvcSample media, out CMpeg2AuInformation info) {
    IntPtr __p_media = Marshal.AllocHGlobal(8);
    HandleRef pmedia_h = new HandleRef(__p_media, __p_media);
    Marshal.WriteIntPtr(__p_media, IntPtr.Zero);
    IntPtr __p_info = Marshal.AllocHGlobal(8);
    HandleRef pinfo_h = new HandleRef(__p_info, __p_info);
    Marshal.WriteIntPtr(__p_info, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpegContainerWriter_GetSample__SWIG_3(CVideoProperties.getCPtr(properties), CVideoSample.getCPtr(video), pmedia_h, pinfo_h), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr ____media = Marshal.ReadIntPtr(__p_media);
      Marshal.FreeHGlobal(__p_media);
      if (____media == IntPtr.Zero) {
        media = null;
      }
      else {
        media = new CMpeg2AvcSample(____media, true);
        CMpeg2AvcSample.AutoUpcast(ref media);
      }
      IntPtr ____info = Marshal.ReadIntPtr(__p_info);
      Marshal.FreeHGlobal(__p_info);
      if (____info == IntPtr.Zero) {
        info = null;
      }
      else {
        info = new CMpeg2AuInformation(____info, true);
        CMpeg2AuInformation.AutoUpcast(ref info);
      }
    }
  }

  /// <summary>
  /// HEVC variant with a single out slot; no access unit information is returned.
  /// </summary>
  public static Result GetSample(CVideoProperties properties, CVideoSample video, out CMpeg2HevcSample media) {
    IntPtr __p_media = Marshal.AllocHGlobal(8);
    HandleRef pmedia_h = new HandleRef(__p_media, __p_media);
    Marshal.WriteIntPtr(__p_media, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpegContainerWriter_GetSample__SWIG_4(CVideoProperties.getCPtr(properties), CVideoSample.getCPtr(video), pmedia_h), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr ____media = Marshal.ReadIntPtr(__p_media);
      Marshal.FreeHGlobal(__p_media);
      if (____media == IntPtr.Zero) {
        media = null;
      }
      else {
        media = new CMpeg2HevcSample(____media, true);
        CMpeg2HevcSample.AutoUpcast(ref media);
      }
    }
  }

  /// <summary>
  /// JPEG XS goes through a caller-supplied pointer wrapper, so no slot is allocated and nothing is
  /// wrapped here.
  /// </summary>
  public static Result GetSample(CVideoProperties properties, CVideoSample video, SWIGTYPE_p_p_Obratia__Dib__CMpeg2JpegXsSample media) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerWriter_GetSample__SWIG_5(CVideoProperties.getCPtr(properties), CVideoSample.getCPtr(video), SWIGTYPE_p_p_Obratia__Dib__CMpeg2JpegXsSample.getCPtr(media)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Audio overloads with out parameters use the one-slot pattern: allocate and zero a slot, call,
  /// then read, free and wrap in finally.
  /// </summary>
  public static Result GetSample(CAudioProperties properties, CAudioSample audio, out CMpeg2Aes3Sample media) {
    IntPtr __p_media = Marshal.AllocHGlobal(8);
    HandleRef pmedia_h = new HandleRef(__p_media, __p_media);
    Marshal.WriteIntPtr(__p_media, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpegContainerWriter_GetSample__SWIG_6(CAudioProperties.getCPtr(properties), CAudioSample.getCPtr(audio), pmedia_h), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr ____media = Marshal.ReadIntPtr(__p_media);
      Marshal.FreeHGlobal(__p_media);
      if (____media == IntPtr.Zero) {
        media = null;
      }
      else {
        media = new CMpeg2Aes3Sample(____media, true);
        CMpeg2Aes3Sample.AutoUpcast(ref media);
      }
    }
  }

  /// <summary>
  /// Builds a DVD PCM sample from a generic audio sample. The next overload builds the same type
  /// from a raw byte array instead.
  /// </summary>
  public static Result GetSample(CAudioProperties properties, CAudioSample audio, out CMpeg2DvdPcmSample media) {
    IntPtr __p_media = Marshal.AllocHGlobal(8);
    HandleRef pmedia_h = new HandleRef(__p_media, __p_media);
    Marshal.WriteIntPtr(__p_media, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpegContainerWriter_GetSample__SWIG_7(CAudioProperties.getCPtr(properties), CAudioSample.getCPtr(audio), pmedia_h), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr ____media = Marshal.ReadIntPtr(__p_media);
      Marshal.FreeHGlobal(__p_media);
      if (____media == IntPtr.Zero) {
        media = null;
      }
      else {
        media = new CMpeg2DvdPcmSample(____media, true);
        CMpeg2DvdPcmSample.AutoUpcast(ref media);
      }
    }
  }

  /// <summary>
  /// Takes a CByteArray payload in place of a CAudioSample, while the properties still come from
  /// CAudioProperties.
  /// </summary>
  public static Result GetSample(CAudioProperties properties, CByteArray payload, out CMpeg2DvdPcmSample media) {
    IntPtr __p_media = Marshal.AllocHGlobal(8);
    HandleRef pmedia_h = new HandleRef(__p_media, __p_media);
    Marshal.WriteIntPtr(__p_media, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpegContainerWriter_GetSample__SWIG_8(CAudioProperties.getCPtr(properties), CByteArray.getCPtr(payload), pmedia_h), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr ____media = Marshal.ReadIntPtr(__p_media);
      Marshal.FreeHGlobal(__p_media);
      if (____media == IntPtr.Zero) {
        media = null;
      }
      else {
        media = new CMpeg2DvdPcmSample(____media, true);
        CMpeg2DvdPcmSample.AutoUpcast(ref media);
      }
    }
  }

  /// <summary>
  /// AAC ADTS variant, routed to __SWIG_9 and using the one-slot out pattern.
  /// </summary>
  public static Result GetSample(CAudioProperties properties, CAudioSample audio, out CMpeg2AacAdtsSample media) {
    IntPtr __p_media = Marshal.AllocHGlobal(8);
    HandleRef pmedia_h = new HandleRef(__p_media, __p_media);
    Marshal.WriteIntPtr(__p_media, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpegContainerWriter_GetSample__SWIG_9(CAudioProperties.getCPtr(properties), CAudioSample.getCPtr(audio), pmedia_h), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr ____media = Marshal.ReadIntPtr(__p_media);
      Marshal.FreeHGlobal(__p_media);
      if (____media == IntPtr.Zero) {
        media = null;
      }
      else {
        media = new CMpeg2AacAdtsSample(____media, true);
        CMpeg2AacAdtsSample.AutoUpcast(ref media);
      }
    }
  }

  /// <summary>
  /// The DTS and DTS UHD overloads take caller-supplied pointer wrappers, like every overload whose
  /// last parameter is a SWIGTYPE_p_p type.
  /// </summary>
  public static Result GetSample(CAudioProperties properties, CAudioSample audio_sample, SWIGTYPE_p_p_Obratia__Dib__CMpeg2DtsSample media_sample) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerWriter_GetSample__SWIG_10(CAudioProperties.getCPtr(properties), CAudioSample.getCPtr(audio_sample), SWIGTYPE_p_p_Obratia__Dib__CMpeg2DtsSample.getCPtr(media_sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result GetSample(CAudioProperties properties, CAudioSample audio_sample, SWIGTYPE_p_p_Obratia__Dib__CMpeg2DtsUhdSample media_sample) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerWriter_GetSample__SWIG_11(CAudioProperties.getCPtr(properties), CAudioSample.getCPtr(audio_sample), SWIGTYPE_p_p_Obratia__Dib__CMpeg2DtsUhdSample.getCPtr(media_sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// AC-3 and the following E-AC-3 overload share the one-slot out pattern and differ only in entry
  /// point and wrapper type.
  /// </summary>
  public static Result GetSample(CAudioProperties properties, CAudioSample audio, out CMpeg2Ac3Sample media) {
    IntPtr __p_media = Marshal.AllocHGlobal(8);
    HandleRef pmedia_h = new HandleRef(__p_media, __p_media);
    Marshal.WriteIntPtr(__p_media, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpegContainerWriter_GetSample__SWIG_12(CAudioProperties.getCPtr(properties), CAudioSample.getCPtr(audio), pmedia_h), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr ____media = Marshal.ReadIntPtr(__p_media);
      Marshal.FreeHGlobal(__p_media);
      if (____media == IntPtr.Zero) {
        media = null;
      }
      else {
        media = new CMpeg2Ac3Sample(____media, true);
        CMpeg2Ac3Sample.AutoUpcast(ref media);
      }
    }
  }

  public static Result GetSample(CAudioProperties properties, CAudioSample audio, out CMpeg2Ec3Sample media) {
    IntPtr __p_media = Marshal.AllocHGlobal(8);
    HandleRef pmedia_h = new HandleRef(__p_media, __p_media);
    Marshal.WriteIntPtr(__p_media, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpegContainerWriter_GetSample__SWIG_13(CAudioProperties.getCPtr(properties), CAudioSample.getCPtr(audio), pmedia_h), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr ____media = Marshal.ReadIntPtr(__p_media);
      Marshal.FreeHGlobal(__p_media);
      if (____media == IntPtr.Zero) {
        media = null;
      }
      else {
        media = new CMpeg2Ec3Sample(____media, true);
        CMpeg2Ec3Sample.AutoUpcast(ref media);
      }
    }
  }

  /// <summary>
  /// The AC-4 output travels through a caller-supplied wrapper, unlike the AC-3 and E-AC-3
  /// overloads above, which use out parameters.
  /// </summary>
  public static Result GetSample(CAudioProperties properties, CAudioSample audio, SWIGTYPE_p_p_Obratia__Dib__CMpeg2Ac4Sample media) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerWriter_GetSample__SWIG_14(CAudioProperties.getCPtr(properties), CAudioSample.getCPtr(audio), SWIGTYPE_p_p_Obratia__Dib__CMpeg2Ac4Sample.getCPtr(media)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Produces a generic MPEG-2 audio sample. Overload resolution picks among same-shaped overloads
  /// by the out parameter's type, so the caller's variable type chooses the entry point.
  /// </summary>
  public static Result GetSample(CAudioProperties properties, CAudioSample audio, out CMpeg2AudioSample media) {
    IntPtr __p_media = Marshal.AllocHGlobal(8);
    HandleRef pmedia_h = new HandleRef(__p_media, __p_media);
    Marshal.WriteIntPtr(__p_media, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpegContainerWriter_GetSample__SWIG_15(CAudioProperties.getCPtr(properties), CAudioSample.getCPtr(audio), pmedia_h), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr ____media = Marshal.ReadIntPtr(__p_media);
      Marshal.FreeHGlobal(__p_media);
      if (____media == IntPtr.Zero) {
        media = null;
      }
      else {
        media = new CMpeg2AudioSample(____media, true);
        CMpeg2AudioSample.AutoUpcast(ref media);
      }
    }
  }

  /// <summary>
  /// Subtitle overloads take CSubtitleProperties and CSubtitleSample. The DVB subtitle and teletext
  /// variants differ only in entry point and output type.
  /// </summary>
  public static Result GetSample(CSubtitleProperties properties, CSubtitleSample subtitle, out CMpeg2DvbSubtitleSample media) {
    IntPtr __p_media = Marshal.AllocHGlobal(8);
    HandleRef pmedia_h = new HandleRef(__p_media, __p_media);
    Marshal.WriteIntPtr(__p_media, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpegContainerWriter_GetSample__SWIG_16(CSubtitleProperties.getCPtr(properties), CSubtitleSample.getCPtr(subtitle), pmedia_h), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr ____media = Marshal.ReadIntPtr(__p_media);
      Marshal.FreeHGlobal(__p_media);
      if (____media == IntPtr.Zero) {
        media = null;
      }
      else {
        media = new CMpeg2DvbSubtitleSample(____media, true);
        CMpeg2DvbSubtitleSample.AutoUpcast(ref media);
      }
    }
  }

  /// <summary>
  /// Teletext variant, routed to __SWIG_17, with the same slot allocation, zeroing and wrapping as
  /// the subtitle overload above.
  /// </summary>
  public static Result GetSample(CSubtitleProperties properties, CSubtitleSample subtitle, out CMpeg2DvbTeletextSample media) {
    IntPtr __p_media = Marshal.AllocHGlobal(8);
    HandleRef pmedia_h = new HandleRef(__p_media, __p_media);
    Marshal.WriteIntPtr(__p_media, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpegContainerWriter_GetSample__SWIG_17(CSubtitleProperties.getCPtr(properties), CSubtitleSample.getCPtr(subtitle), pmedia_h), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr ____media = Marshal.ReadIntPtr(__p_media);
      Marshal.FreeHGlobal(__p_media);
      if (____media == IntPtr.Zero) {
        media = null;
      }
      else {
        media = new CMpeg2DvbTeletextSample(____media, true);
        CMpeg2DvbTeletextSample.AutoUpcast(ref media);
      }
    }
  }

  /// <summary>
  /// Creates a new native writer and takes ownership of it, so Dispose deletes it.
  /// </summary>
  public CMpegContainerWriter() : this(ModulePINVOKE.new_CMpegContainerWriter(), true) {
    // Runs after the chained constructor has stored the handle and ownership flag. A native
    // failure during creation surfaces here as a managed exception.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
