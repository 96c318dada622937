/*
 * Gives managed code access to a native container reader. An instance holds only a HandleRef to
 * one native object and frees it through Dispose or the finalizer. Every SetProperties, SetSample,
 * SetFrameSample and SetSampleAvid overload is static and never uses that handle. Each one turns
 * its object arguments into handles with the argument type's getCPtr and sends them, plus any
 * plain integers, to one ModulePINVOKE entry point. It wraps the native return value in a new
 * Result, and only then asks SWIGPendingException whether the native call recorded an error; if so
 * it throws that error instead of returning. Which overload runs is fixed at compile time by the
 * declared types of the arguments: mainly the properties target (audio, video, subtitle or generic
 * media) and the kind of structure supplied.
 */
namespace Obratia.Dib {
using global::System;
using global::System.Runtime.InteropServices;

/// <summary>
/// An instance owns at most one native object, reached through swigCPtr. The static overloads below
/// need no instance, so a reader only has to be constructed when the native object itself is
/// wanted.
/// </summary>
public class CMpegContainerReader : IDisposable {
  /// <summary>
  /// Pairs the native pointer with this wrapper, so the wrapper stays reachable while a native call
  /// that received the HandleRef is running. It is reset to a zero handle on release, and that zero
  /// handle is how Dispose tells that the object was already released.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose must call delete_CMpegContainerReader on the pointer. It is protected so
  /// derived classes can read it. Dispose clears it before deleting, so the native delete is issued
  /// at most once per wrapper.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps a pointer obtained elsewhere without checking it. An IntPtr.Zero pointer is accepted and
  /// makes Dispose a no-op. Passing false for cMemoryOwn lets a borrowed pointer be used without
  /// this wrapper ever deleting it.
  /// </summary>
  public CMpegContainerReader(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // This wrapper is stored as the HandleRef's managed side, which keeps it alive for as long as
    // the handle is being passed to native code.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Turns a wrapper into the handle that native calls expect. A null reference gives a zero handle
  /// rather than an exception. Because the stored HandleRef is returned as is, calling this on a
  /// disposed wrapper also gives a zero handle, since Dispose replaces the field.
  /// </summary>
  public static HandleRef getCPtr(CMpegContainerReader obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose() was never called, because Dispose() suppresses finalization. It uses
  /// the same release path with disposing set to false.
  /// </summary>
  ~CMpegContainerReader() {
    Dispose(false);
  }

  /// <summary>
  /// Public release entry point. Calling it more than once is harmless, because the second call
  /// finds a zero handle and does nothing.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    // Finalization is suppressed only after the release has run. If the native delete threw, the
    // finalizer would still run later, but the ownership flag is already false by then, so it
    // would only zero the handle and would not delete again.
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The disposing flag is not consulted. The explicit and finalizer paths perform exactly the same
  /// steps, and all of them touch only this wrapper's own fields and the native delete.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    // Serialises concurrent Dispose calls on the same wrapper, so two threads cannot both reach
    // the native delete. None of the static overloads take this lock.
    lock(this) {
      // A zero handle means never set or already released. Either way there is nothing to free,
      // which is what makes repeated Dispose calls no-ops.
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes. One built with cMemoryOwn false skips straight to
        // clearing the handle, leaving the native object to whoever owns it.
        if (swigCMemOwn) {
          // Cleared before the delete rather than after, so that even if the delete fails partway,
          // no later call through this wrapper attempts it a second time.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpegContainerReader(swigCPtr);
        }
        // The handle is zeroed for owning and non-owning wrappers alike. After this, getCPtr
        // yields a zero handle and this wrapper no longer leads to the native object.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Sends a CAudioReaderProperties target and an access_unit handle to SetProperties__SWIG_0.
  /// Neither argument is checked here. Passing the null literal as the second argument is an
  /// ambiguous call that does not compile, because many audio overloads take a reference type in
  /// that position.
  /// </summary>
  public static Result SetProperties(CAudioReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CIabAccessUnit access_unit) {
    // The native return value goes into a new Result with true as the second constructor argument.
    // Every wrapper in the class builds its Result the same way, so any meaning of that flag is
    // decided by Result.
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_0(CAudioReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CIabAccessUnit.getCPtr(access_unit)), true);
    // This check has to come after the native call, since the error is recorded during that call.
    // Throwing the retrieved exception means the Result just built is dropped and never reaches
    // the caller.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same audio target as the access-unit form, but a frame handle selects SetProperties__SWIG_1.
  /// Only the compile-time type of the second argument separates the two.
  /// </summary>
  public static Result SetProperties(CAudioReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CIabFrame frame) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_1(CAudioReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CIabFrame.getCPtr(frame)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// An MPEG-1 audio sample handle is routed to SetProperties__SWIG_2. No field of the sample is
  /// read on the managed side.
  /// </summary>
  public static Result SetProperties(CAudioReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg1AudioSample sample) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_2(CAudioReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg1AudioSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The sample here is a class of its own rather than a SWIGTYPE_p_ handle type. It is still
  /// reduced the same way, through its getCPtr, before reaching SetProperties__SWIG_3.
  /// </summary>
  public static Result SetProperties(CAudioReaderProperties properties, CMpeg2AudioSample sample) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_3(CAudioReaderProperties.getCPtr(properties), CMpeg2AudioSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A frame and its header have separate overloads and separate native entry points,
  /// SetProperties__SWIG_4 here and SetProperties__SWIG_5 below. A caller holding both chooses
  /// which one to pass.
  /// </summary>
  public static Result SetProperties(CAudioReaderProperties properties, CMpegAudioFrame frame) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_4(CAudioReaderProperties.getCPtr(properties), CMpegAudioFrame.getCPtr(frame)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The parsed header is handed over as a handle to SetProperties__SWIG_5. Its fields are not
  /// examined or copied here.
  /// </summary>
  public static Result SetProperties(CAudioReaderProperties properties, CMpegAudioHeader header) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_5(CAudioReaderProperties.getCPtr(properties), CMpegAudioHeader.getCPtr(header)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sample and frame forms for the same stream kind sit in adjacent pairs. Here the sample goes to
  /// SetProperties__SWIG_6 and the frame below goes to SetProperties__SWIG_7.
  /// </summary>
  public static Result SetProperties(CAudioReaderProperties properties, CMpeg2AacAdtsSample sample) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_6(CAudioReaderProperties.getCPtr(properties), CMpeg2AacAdtsSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CAudioReaderProperties properties, CMpeg2AacAdtsFrame frame) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_7(CAudioReaderProperties.getCPtr(properties), CMpeg2AacAdtsFrame.getCPtr(frame)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Another sample and frame pair: this sample goes to SetProperties__SWIG_8 and the following
  /// frame overload goes to SetProperties__SWIG_9.
  /// </summary>
  public static Result SetProperties(CAudioReaderProperties properties, CMpeg2AacLoasSample sample) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_8(CAudioReaderProperties.getCPtr(properties), CMpeg2AacLoasSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CAudioReaderProperties properties, CMpeg2AacLoasFrame frame) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_9(CAudioReaderProperties.getCPtr(properties), CMpeg2AacLoasFrame.getCPtr(frame)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The same descriptor handle type also appears in the video overloads that take format and
  /// timing arguments. With an audio target it takes only the descriptor and calls
  /// SetProperties__SWIG_10.
  /// </summary>
  public static Result SetProperties(CAudioReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg4ElementaryStreamDescriptor descriptor) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_10(CAudioReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg4ElementaryStreamDescriptor.getCPtr(descriptor)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The context enum crosses the boundary as (int)context, so a member whose underlying value is 2
  /// reaches SetProperties__SWIG_11 as the integer 2. No range check is made, so a value cast from
  /// an integer outside the declared members is passed through just the same.
  /// </summary>
  public static Result SetProperties(CAudioReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg4AudioSpecificConfig config, CMediaReader.PropertyContext context) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_11(CAudioReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg4AudioSpecificConfig.getCPtr(config), (int)context), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This form calls a different entry point, SetProperties__SWIG_12, and sends no context value at
  /// all. It does not fill in a context on the managed side before delegating to the three-argument
  /// overload.
  /// </summary>
  public static Result SetProperties(CAudioReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg4AudioSpecificConfig config) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_12(CAudioReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg4AudioSpecificConfig.getCPtr(config)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The sample form for this stream kind calls SetProperties__SWIG_13. The two overloads after it
  /// take other representations under the parameter name ac3.
  /// </summary>
  public static Result SetProperties(CAudioReaderProperties properties, CMpeg2Ac3Sample sample) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_13(CAudioReaderProperties.getCPtr(properties), CMpeg2Ac3Sample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Here ac3 is a box handle and calls SetProperties__SWIG_14. The next overload uses the same
  /// parameter name for a CAc3Properties object and reaches SetProperties__SWIG_15, so the declared
  /// type, not the name, decides the path.
  /// </summary>
  public static Result SetProperties(CAudioReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg4Ac3SpecificBox ac3) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_14(CAudioReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg4Ac3SpecificBox.getCPtr(ac3)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CAudioReaderProperties properties, CAc3Properties ac3) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_15(CAudioReaderProperties.getCPtr(properties), CAc3Properties.getCPtr(ac3)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Begins the same three-way split (sample, box handle, properties object) for the ec3 family,
  /// calling SetProperties__SWIG_16, SetProperties__SWIG_17 and SetProperties__SWIG_18 in that
  /// order.
  /// </summary>
  public static Result SetProperties(CAudioReaderProperties properties, CMpeg2Ec3Sample sample) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_16(CAudioReaderProperties.getCPtr(properties), CMpeg2Ec3Sample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CAudioReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg4Ec3SpecificBox ec3) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_17(CAudioReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg4Ec3SpecificBox.getCPtr(ec3)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CAudioReaderProperties properties, CEc3Properties ec3) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_18(CAudioReaderProperties.getCPtr(properties), CEc3Properties.getCPtr(ec3)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This family has only a sample form, calling SetProperties__SWIG_19, and a properties-object
  /// form, calling SetProperties__SWIG_20. There is no box-handle overload for it.
  /// </summary>
  public static Result SetProperties(CAudioReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg2Ac4Sample sample) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_19(CAudioReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg2Ac4Sample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CAudioReaderProperties properties, CAc4Properties ac4) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_20(CAudioReaderProperties.getCPtr(properties), CAc4Properties.getCPtr(ac4)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The alac box, the flac box and the flac stream info block each have their own overload,
  /// calling SetProperties__SWIG_21, SetProperties__SWIG_22 and SetProperties__SWIG_23. A caller
  /// holding only one of these calls that overload alone.
  /// </summary>
  public static Result SetProperties(CAudioReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg4AlacSpecificBox alac) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_21(CAudioReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg4AlacSpecificBox.getCPtr(alac)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CAudioReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg4FlacSpecificBox flac) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_22(CAudioReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg4FlacSpecificBox.getCPtr(flac)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CAudioReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CFlacStreamInfoBlock info) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_23(CAudioReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CFlacStreamInfoBlock.getCPtr(info)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each of the four sample types from here on has its own wrapper class and its own entry point,
  /// SetProperties__SWIG_24 through SetProperties__SWIG_27. Supporting another sample type takes
  /// both a new overload and a matching ModulePINVOKE function.
  /// </summary>
  public static Result SetProperties(CAudioReaderProperties properties, CMpeg2Aes3Sample sample) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_24(CAudioReaderProperties.getCPtr(properties), CMpeg2Aes3Sample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CAudioReaderProperties properties, CMpeg2VelaPcmSample sample) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_25(CAudioReaderProperties.getCPtr(properties), CMpeg2VelaPcmSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CAudioReaderProperties properties, CMpeg2BluRayPcmSample sample) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_26(CAudioReaderProperties.getCPtr(properties), CMpeg2BluRayPcmSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CAudioReaderProperties properties, CMpeg2DvdPcmSample sample) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_27(CAudioReaderProperties.getCPtr(properties), CMpeg2DvdPcmSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The two sample handle types here go to SetProperties__SWIG_28 and SetProperties__SWIG_29.
  /// Apart from the handle type and the suffix, they match their neighbours exactly.
  /// </summary>
  public static Result SetProperties(CAudioReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg2DtsSample sample) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_28(CAudioReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg2DtsSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CAudioReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg2DtsUhdSample sample) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_29(CAudioReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg2DtsUhdSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A format structure handle, rather than a sample, is sent to SetProperties__SWIG_30.
  /// </summary>
  public static Result SetProperties(CAudioReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CWindowsAudioFormat format) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_30(CAudioReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CWindowsAudioFormat.getCPtr(format)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sample and properties handles for one family call SetProperties__SWIG_31 and
  /// SetProperties__SWIG_32 respectively.
  /// </summary>
  public static Result SetProperties(CAudioReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpegHAudioStreamSample sample) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_31(CAudioReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpegHAudioStreamSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CAudioReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpegHAudioProperties mpegh) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_32(CAudioReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpegHAudioProperties.getCPtr(mpegh)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A program map element with an audio target calls SetProperties__SWIG_33. The same element type
  /// with a video target goes to SetProperties__SWIG_89, and with a subtitle target to
  /// SetProperties__SWIG_116, so the target's declared type picks the native routine.
  /// </summary>
  public static Result SetProperties(CAudioReaderProperties properties, CMpeg2ProgramMapElement map) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_33(CAudioReaderProperties.getCPtr(properties), CMpeg2ProgramMapElement.getCPtr(map)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The subtitle overload takes the same language descriptor type but calls
  /// SetProperties__SWIG_117 instead of SetProperties__SWIG_34.
  /// </summary>
  public static Result SetProperties(CAudioReaderProperties properties, CMpeg2LanguageDescriptor descriptor) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_34(CAudioReaderProperties.getCPtr(properties), CMpeg2LanguageDescriptor.getCPtr(descriptor)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Audio counterpart of a video overload that takes the same descriptor handle type. This one
  /// uses SetProperties__SWIG_35 and the video one uses SetProperties__SWIG_93.
  /// </summary>
  public static Result SetProperties(CAudioReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg2EbpDescriptor descriptor) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_35(CAudioReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg2EbpDescriptor.getCPtr(descriptor)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A sound description handle goes to SetProperties__SWIG_36 without any managed-side inspection.
  /// </summary>
  public static Result SetProperties(CAudioReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg4SoundDescription description) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_36(CAudioReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg4SoundDescription.getCPtr(description)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Two distinct channel layout handle types follow, calling SetProperties__SWIG_37 and
  /// SetProperties__SWIG_38. After them, the only remaining audio-target overload is the CByteArray
  /// form near the end.
  /// </summary>
  public static Result SetProperties(CAudioReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg4AppleAudioChannelLayout chan) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_37(CAudioReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg4AppleAudioChannelLayout.getCPtr(chan)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CAudioReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg4ChannelLayout chan) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_38(CAudioReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg4ChannelLayout.getCPtr(chan)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// First overload whose target is CVideoReaderProperties. The same method name now resolves among
  /// a separate set of candidates, and this one calls SetProperties__SWIG_39.
  /// </summary>
  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg1VideoSample sample) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_39(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg1VideoSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The added uint format is passed unchanged, with no conversion or validation, to
  /// SetProperties__SWIG_40. The form without it calls SetProperties__SWIG_39 and sends no format
  /// value.
  /// </summary>
  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg1VideoSample sample, uint format) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_40(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg1VideoSample.getCPtr(sample), format), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Access-unit counterpart of the sample form above, calling SetProperties__SWIG_41. The variant
  /// after it adds format and calls SetProperties__SWIG_42.
  /// </summary>
  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg1VideoAccessUnit access_unit) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_41(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg1VideoAccessUnit.getCPtr(access_unit)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg1VideoAccessUnit access_unit, uint format) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_42(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg1VideoAccessUnit.getCPtr(access_unit), format), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SetSample differs from SetProperties by taking a CVideoSample together with CVideoProperties
  /// instead of reader properties. It has its own SetSample__SWIG_ numbering, and this form pairs
  /// with SetSample__SWIG_0.
  /// </summary>
  public static Result SetSample(CVideoSample sample, CVideoProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg1VideoSample media) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetSample__SWIG_0(CVideoSample.getCPtr(sample), CVideoProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg1VideoSample.getCPtr(media)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The access-unit form of SetSample calls SetSample__SWIG_1. The three handles are sent in the
  /// declared order: sample, properties, then the media structure.
  /// </summary>
  public static Result SetSample(CVideoSample sample, CVideoProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg1VideoAccessUnit access_unit) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetSample__SWIG_1(CVideoSample.getCPtr(sample), CVideoProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg1VideoAccessUnit.getCPtr(access_unit)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A generic sample type is accepted here and passed to SetProperties__SWIG_43. Nothing on this
  /// side narrows it to a particular stream type.
  /// </summary>
  public static Result SetProperties(CVideoReaderProperties properties, CMpeg2MediaSample sample) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_43(CVideoReaderProperties.getCPtr(properties), CMpeg2MediaSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Receives the current sample together with a list handle of samples of the same type. Both
  /// become handles, and the list is neither walked nor counted in managed code before
  /// SetProperties__SWIG_44 is called.
  /// </summary>
  public static Result SetProperties(CVideoReaderProperties properties, CMpeg2VideoSample sample, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2VideoSample_t samples) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_44(CVideoReaderProperties.getCPtr(properties), CMpeg2VideoSample.getCPtr(sample), SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2VideoSample_t.getCPtr(samples)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// To leave the format out, the caller must use the overload without it rather than pass 0. A 0
  /// is sent as a real value to SetProperties__SWIG_45, while the shorter overload calls
  /// SetProperties__SWIG_44.
  /// </summary>
  public static Result SetProperties(CVideoReaderProperties properties, CMpeg2VideoSample sample, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2VideoSample_t samples, uint format) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_45(CVideoReaderProperties.getCPtr(properties), CMpeg2VideoSample.getCPtr(sample), SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2VideoSample_t.getCPtr(samples), format), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The access-unit list variant calls SetProperties__SWIG_46, and the next overload, which adds
  /// format, calls SetProperties__SWIG_47.
  /// </summary>
  public static Result SetProperties(CVideoReaderProperties properties, CMpeg2VideoAccessUnit access_unit, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2VideoAccessUnit_t access_units) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_46(CVideoReaderProperties.getCPtr(properties), CMpeg2VideoAccessUnit.getCPtr(access_unit), SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2VideoAccessUnit_t.getCPtr(access_units)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CVideoReaderProperties properties, CMpeg2VideoAccessUnit access_unit, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2VideoAccessUnit_t access_units, uint format) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_47(CVideoReaderProperties.getCPtr(properties), CMpeg2VideoAccessUnit.getCPtr(access_unit), SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2VideoAccessUnit_t.getCPtr(access_units), format), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// From here down to the header overload, each image or codestream structure goes alone to its
  /// own entry point, starting with SetProperties__SWIG_48.
  /// </summary>
  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CPngImageHeader header) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_48(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CPngImageHeader.getCPtr(header)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CJpegImage image) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_49(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CJpegImage.getCPtr(image)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CVp9Frame frame) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_50(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CVp9Frame.getCPtr(frame)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg4Jpeg2000Header @extension) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_51(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg4Jpeg2000Header.getCPtr(@extension)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg4Jpeg2000SubSampling @extension) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_52(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg4Jpeg2000SubSampling.getCPtr(@extension)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CJpeg2000Codestream codestream) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_53(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CJpeg2000Codestream.getCPtr(codestream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg4JpegXsVideoSupport @extension) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_54(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg4JpegXsVideoSupport.getCPtr(@extension)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This codestream handle type is accepted again by SetSample further down, where it goes to
  /// SetSample__SWIG_10 together with a sample and video properties. Here it is sent to
  /// SetProperties__SWIG_55.
  /// </summary>
  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CJpegXsCodestream codestream) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_55(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CJpegXsCodestream.getCPtr(codestream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CFfv1ConfigurationRecord @record) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_56(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CFfv1ConfigurationRecord.getCPtr(@record)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CXpvcProperties xpvc) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_57(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CXpvcProperties.getCPtr(xpvc)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The last single-structure overload in this run calls SetProperties__SWIG_58.
  /// </summary>
  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CArriRawHeader header) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_58(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CArriRawHeader.getCPtr(header)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SetSample for this sample type calls SetSample__SWIG_2, and the access-unit form below calls
  /// SetSample__SWIG_3.
  /// </summary>
  public static Result SetSample(CVideoSample sample, CVideoProperties properties, CMpeg2VideoSample media) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetSample__SWIG_2(CVideoSample.getCPtr(sample), CVideoProperties.getCPtr(properties), CMpeg2VideoSample.getCPtr(media)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetSample(CVideoSample sample, CVideoProperties properties, CMpeg2VideoAccessUnit access_unit) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetSample__SWIG_3(CVideoSample.getCPtr(sample), CVideoProperties.getCPtr(properties), CMpeg2VideoAccessUnit.getCPtr(access_unit)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Longest of four descriptor overloads: format, time_scale and frame_duration are forwarded as
  /// given to SetProperties__SWIG_59. The long values are not narrowed, so a time_scale of 1000 and
  /// a frame_duration of 40 arrive as exactly those numbers.
  /// </summary>
  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg4ElementaryStreamDescriptor descriptor, uint format, long time_scale, long frame_duration) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_59(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg4ElementaryStreamDescriptor.getCPtr(descriptor), format, time_scale, frame_duration), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Drops frame_duration and calls SetProperties__SWIG_60. No duration is derived from time_scale
  /// on this side.
  /// </summary>
  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg4ElementaryStreamDescriptor descriptor, uint format, long time_scale) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_60(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg4ElementaryStreamDescriptor.getCPtr(descriptor), format, time_scale), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Keeps only format and calls SetProperties__SWIG_61.
  /// </summary>
  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg4ElementaryStreamDescriptor descriptor, uint format) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_61(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg4ElementaryStreamDescriptor.getCPtr(descriptor), format), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The descriptor alone goes to SetProperties__SWIG_62. The overloads in this group differ only
  /// in how many trailing values are sent, each to its own entry point.
  /// </summary>
  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg4ElementaryStreamDescriptor descriptor) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_62(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg4ElementaryStreamDescriptor.getCPtr(descriptor)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The same four-step ladder as for the descriptor, now for a sequence handle, calling
  /// SetProperties__SWIG_63 through SetProperties__SWIG_66 as trailing arguments are dropped.
  /// </summary>
  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg4VisualObjectSequence sequence, uint format, long time_scale, long frame_duration) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_63(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg4VisualObjectSequence.getCPtr(sequence), format, time_scale, frame_duration), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg4VisualObjectSequence sequence, uint format, long time_scale) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_64(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg4VisualObjectSequence.getCPtr(sequence), format, time_scale), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg4VisualObjectSequence sequence, uint format) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_65(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg4VisualObjectSequence.getCPtr(sequence), format), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg4VisualObjectSequence sequence) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_66(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg4VisualObjectSequence.getCPtr(sequence)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sample plus list with format calls SetProperties__SWIG_67. The form after it, without format,
  /// calls SetProperties__SWIG_68, so in this pair the longer overload has the lower suffix.
  /// </summary>
  public static Result SetProperties(CVideoReaderProperties properties, CMpeg2AvcSample sample, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2AvcSample_t samples, uint format) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_67(CVideoReaderProperties.getCPtr(properties), CMpeg2AvcSample.getCPtr(sample), SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2AvcSample_t.getCPtr(samples), format), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CVideoReaderProperties properties, CMpeg2AvcSample sample, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2AvcSample_t samples) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_68(CVideoReaderProperties.getCPtr(properties), CMpeg2AvcSample.getCPtr(sample), SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2AvcSample_t.getCPtr(samples)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Access unit plus list with format calls SetProperties__SWIG_69, and without format calls
  /// SetProperties__SWIG_70. The list is passed only as a handle.
  /// </summary>
  public static Result SetProperties(CVideoReaderProperties properties, CMpegAvcAccessUnit access_unit, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpegAvcAccessUnit_t access_units, uint format) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_69(CVideoReaderProperties.getCPtr(properties), CMpegAvcAccessUnit.getCPtr(access_unit), SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpegAvcAccessUnit_t.getCPtr(access_units), format), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CVideoReaderProperties properties, CMpegAvcAccessUnit access_unit, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpegAvcAccessUnit_t access_units) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_70(CVideoReaderProperties.getCPtr(properties), CMpegAvcAccessUnit.getCPtr(access_unit), SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpegAvcAccessUnit_t.getCPtr(access_units)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The fullest configuration form sends config, the current access unit, the list and format to
  /// SetProperties__SWIG_71. The following overloads peel these off, calling SetProperties__SWIG_72
  /// without format.
  /// </summary>
  public static Result SetProperties(CVideoReaderProperties properties, CMpeg4AvcDecoderConfiguration config, CMpegAvcAccessUnit access_unit, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpegAvcAccessUnit_t access_units, uint format) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_71(CVideoReaderProperties.getCPtr(properties), CMpeg4AvcDecoderConfiguration.getCPtr(config), CMpegAvcAccessUnit.getCPtr(access_unit), SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpegAvcAccessUnit_t.getCPtr(access_units), format), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CVideoReaderProperties properties, CMpeg4AvcDecoderConfiguration config, CMpegAvcAccessUnit access_unit, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpegAvcAccessUnit_t access_units) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_72(CVideoReaderProperties.getCPtr(properties), CMpeg4AvcDecoderConfiguration.getCPtr(config), CMpegAvcAccessUnit.getCPtr(access_unit), SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpegAvcAccessUnit_t.getCPtr(access_units)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Config with format but no access unit or list calls SetProperties__SWIG_73. The config-only
  /// form below calls SetProperties__SWIG_74.
  /// </summary>
  public static Result SetProperties(CVideoReaderProperties properties, CMpeg4AvcDecoderConfiguration config, uint format) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_73(CVideoReaderProperties.getCPtr(properties), CMpeg4AvcDecoderConfiguration.getCPtr(config), format), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CVideoReaderProperties properties, CMpeg4AvcDecoderConfiguration config) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_74(CVideoReaderProperties.getCPtr(properties), CMpeg4AvcDecoderConfiguration.getCPtr(config)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SetSample for this sample type goes to SetSample__SWIG_4 without any offset parameter.
  /// </summary>
  public static Result SetSample(CVideoSample sample, CVideoProperties properties, CMpeg2AvcSample media) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetSample__SWIG_4(CVideoSample.getCPtr(sample), CVideoProperties.getCPtr(properties), CMpeg2AvcSample.getCPtr(media)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// presentation_offset is a signed int passed as is to SetSample__SWIG_5, so -2 arrives as -2.
  /// Leaving it out selects SetSample__SWIG_6, which receives no offset.
  /// </summary>
  public static Result SetSample(CVideoSample sample, CVideoProperties properties, CMpegAvcAccessUnit access_unit, int presentation_offset) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetSample__SWIG_5(CVideoSample.getCPtr(sample), CVideoProperties.getCPtr(properties), CMpegAvcAccessUnit.getCPtr(access_unit), presentation_offset), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetSample(CVideoSample sample, CVideoProperties properties, CMpegAvcAccessUnit access_unit) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetSample__SWIG_6(CVideoSample.getCPtr(sample), CVideoProperties.getCPtr(properties), CMpegAvcAccessUnit.getCPtr(access_unit)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SetFrameSample accepts the same argument types as SetSample but is bound to its own entry
  /// points, SetFrameSample__SWIG_0 with the offset and SetFrameSample__SWIG_1 without. Only the
  /// method name separates the two.
  /// </summary>
  public static Result SetFrameSample(CVideoSample sample, CVideoProperties properties, CMpegAvcAccessUnit access_unit, int presentation_offset) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetFrameSample__SWIG_0(CVideoSample.getCPtr(sample), CVideoProperties.getCPtr(properties), CMpegAvcAccessUnit.getCPtr(access_unit), presentation_offset), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetFrameSample(CVideoSample sample, CVideoProperties properties, CMpegAvcAccessUnit access_unit) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetFrameSample__SWIG_1(CVideoSample.getCPtr(sample), CVideoProperties.getCPtr(properties), CMpegAvcAccessUnit.getCPtr(access_unit)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SetSampleAvid likewise has SetSample's parameters. Its name routes the call to
  /// SetSampleAvid__SWIG_0 with the offset or SetSampleAvid__SWIG_1 without.
  /// </summary>
  public static Result SetSampleAvid(CVideoSample sample, CVideoProperties properties, CMpegAvcAccessUnit access_unit, int presentation_offset) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetSampleAvid__SWIG_0(CVideoSample.getCPtr(sample), CVideoProperties.getCPtr(properties), CMpegAvcAccessUnit.getCPtr(access_unit), presentation_offset), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetSampleAvid(CVideoSample sample, CVideoProperties properties, CMpegAvcAccessUnit access_unit) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetSampleAvid__SWIG_1(CVideoSample.getCPtr(sample), CVideoProperties.getCPtr(properties), CMpegAvcAccessUnit.getCPtr(access_unit)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This stream family repeats the sample-plus-list pattern: with format it calls
  /// SetProperties__SWIG_75, and without format it calls SetProperties__SWIG_76.
  /// </summary>
  public static Result SetProperties(CVideoReaderProperties properties, CMpeg2HevcSample sample, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2HevcSample_t samples, uint format) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_75(CVideoReaderProperties.getCPtr(properties), CMpeg2HevcSample.getCPtr(sample), SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2HevcSample_t.getCPtr(samples), format), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CVideoReaderProperties properties, CMpeg2HevcSample sample, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2HevcSample_t samples) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_76(CVideoReaderProperties.getCPtr(properties), CMpeg2HevcSample.getCPtr(sample), SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2HevcSample_t.getCPtr(samples)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The access-unit-plus-list forms call SetProperties__SWIG_77 with format and
  /// SetProperties__SWIG_78 without.
  /// </summary>
  public static Result SetProperties(CVideoReaderProperties properties, CMpegHevcAccessUnit access_unit, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpegHevcAccessUnit_t access_units, uint format) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_77(CVideoReaderProperties.getCPtr(properties), CMpegHevcAccessUnit.getCPtr(access_unit), SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpegHevcAccessUnit_t.getCPtr(access_units), format), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CVideoReaderProperties properties, CMpegHevcAccessUnit access_unit, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpegHevcAccessUnit_t access_units) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_78(CVideoReaderProperties.getCPtr(properties), CMpegHevcAccessUnit.getCPtr(access_unit), SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpegHevcAccessUnit_t.getCPtr(access_units)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The configuration ladder of this family runs from SetProperties__SWIG_79, which takes every
  /// argument, down to the config-only SetProperties__SWIG_82.
  /// </summary>
  public static Result SetProperties(CVideoReaderProperties properties, CMpeg4HevcDecoderConfiguration config, CMpegHevcAccessUnit access_unit, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpegHevcAccessUnit_t access_units, uint format) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_79(CVideoReaderProperties.getCPtr(properties), CMpeg4HevcDecoderConfiguration.getCPtr(config), CMpegHevcAccessUnit.getCPtr(access_unit), SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpegHevcAccessUnit_t.getCPtr(access_units), format), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CVideoReaderProperties properties, CMpeg4HevcDecoderConfiguration config, CMpegHevcAccessUnit access_unit, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpegHevcAccessUnit_t access_units) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_80(CVideoReaderProperties.getCPtr(properties), CMpeg4HevcDecoderConfiguration.getCPtr(config), CMpegHevcAccessUnit.getCPtr(access_unit), SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpegHevcAccessUnit_t.getCPtr(access_units)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CVideoReaderProperties properties, CMpeg4HevcDecoderConfiguration config, uint format) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_81(CVideoReaderProperties.getCPtr(properties), CMpeg4HevcDecoderConfiguration.getCPtr(config), format), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CVideoReaderProperties properties, CMpeg4HevcDecoderConfiguration config) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_82(CVideoReaderProperties.getCPtr(properties), CMpeg4HevcDecoderConfiguration.getCPtr(config)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SetSample for this family's sample calls SetSample__SWIG_7, and its access-unit form calls
  /// SetSample__SWIG_8. Neither takes a presentation offset.
  /// </summary>
  public static Result SetSample(CVideoSample sample, CVideoProperties properties, CMpeg2HevcSample media) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetSample__SWIG_7(CVideoSample.getCPtr(sample), CVideoProperties.getCPtr(properties), CMpeg2HevcSample.getCPtr(media)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetSample(CVideoSample sample, CVideoProperties properties, CMpegHevcAccessUnit access_unit) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetSample__SWIG_8(CVideoSample.getCPtr(sample), CVideoProperties.getCPtr(properties), CMpegHevcAccessUnit.getCPtr(access_unit)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These access-unit and configuration overloads take no list argument, unlike the two families
  /// above. Each still has a with-format and a without-format entry point, SetProperties__SWIG_83
  /// through SetProperties__SWIG_86.
  /// </summary>
  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpegVvcAccessUnit access_unit, uint format) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_83(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpegVvcAccessUnit.getCPtr(access_unit), format), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpegVvcAccessUnit access_unit) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_84(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpegVvcAccessUnit.getCPtr(access_unit)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg4VvcDecoderConfiguration config, uint format) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_85(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg4VvcDecoderConfiguration.getCPtr(config), format), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg4VvcDecoderConfiguration config) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_86(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg4VvcDecoderConfiguration.getCPtr(config)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The configuration here has only one overload, SetProperties__SWIG_87, and no format variant.
  /// </summary>
  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg4Av1DecoderConfiguration config) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_87(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg4Av1DecoderConfiguration.getCPtr(config)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The same sample handle type is accepted both here, calling SetProperties__SWIG_88, and by
  /// SetSample below, calling SetSample__SWIG_9.
  /// </summary>
  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg2JpegXsSample sample) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_88(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg2JpegXsSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetSample(CVideoSample sample, CVideoProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg2JpegXsSample media) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetSample__SWIG_9(CVideoSample.getCPtr(sample), CVideoProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg2JpegXsSample.getCPtr(media)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Last SetSample overload. It takes a codestream instead of a sample structure and calls
  /// SetSample__SWIG_10.
  /// </summary>
  public static Result SetSample(CVideoSample sample, CVideoProperties properties, SWIGTYPE_p_Obratia__Dib__CJpegXsCodestream codestream) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetSample__SWIG_10(CVideoSample.getCPtr(sample), CVideoProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CJpegXsCodestream.getCPtr(codestream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Video-target counterpart of the audio and subtitle program map overloads, calling
  /// SetProperties__SWIG_89.
  /// </summary>
  public static Result SetProperties(CVideoReaderProperties properties, CMpeg2ProgramMapElement map) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_89(CVideoReaderProperties.getCPtr(properties), CMpeg2ProgramMapElement.getCPtr(map)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The only overload for this registration descriptor, and its target is CMediaProperties.
  /// Overload resolution uses the declared type of the properties argument, not the run-time type
  /// of the object it holds.
  /// </summary>
  public static Result SetProperties(CMediaProperties properties, CMpeg2RegistrationDescriptor descriptor) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_90(CMediaProperties.getCPtr(properties), CMpeg2RegistrationDescriptor.getCPtr(descriptor)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The descriptor overloads from here through the next few call SetProperties__SWIG_91 to
  /// SetProperties__SWIG_95 in declaration order.
  /// </summary>
  public static Result SetProperties(CVideoReaderProperties properties, CMpeg2IbpDescriptor descriptor) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_91(CVideoReaderProperties.getCPtr(properties), CMpeg2IbpDescriptor.getCPtr(descriptor)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CVideoReaderProperties properties, CMpeg2CaptionServiceDescriptor descriptor) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_92(CVideoReaderProperties.getCPtr(properties), CMpeg2CaptionServiceDescriptor.getCPtr(descriptor)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg2EbpDescriptor descriptor) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_93(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg2EbpDescriptor.getCPtr(descriptor)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg2DolbyVisionVideoStreamDescriptor descriptor) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_94(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg2DolbyVisionVideoStreamDescriptor.getCPtr(descriptor)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg2JpegXsVideoDescriptor descriptor) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_95(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg2JpegXsVideoDescriptor.getCPtr(descriptor)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A whole track object is handed over as a single handle to SetProperties__SWIG_96, and none of
  /// its contents are read here.
  /// </summary>
  public static Result SetProperties(CVideoReaderProperties properties, CMpeg4Track track) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_96(CVideoReaderProperties.getCPtr(properties), CMpeg4Track.getCPtr(track)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg4ImageDescription description) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_97(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg4ImageDescription.getCPtr(description)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// width and height are plain ints sent without range checks alongside the pasp and clap handles,
  /// so 1920 and 1080 cross as those values and a negative value is not rejected here. The call
  /// goes to SetProperties__SWIG_98.
  /// </summary>
  public static Result SetProperties(CVideoReaderProperties properties, int width, int height, CMpeg4PixelAspectRatio pasp, CMpeg4CleanAperture clap) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_98(CVideoReaderProperties.getCPtr(properties), width, height, CMpeg4PixelAspectRatio.getCPtr(pasp), CMpeg4CleanAperture.getCPtr(clap)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg4AppleFieldInformation fiel) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_99(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg4AppleFieldInformation.getCPtr(fiel)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each of the box handles from here on has its own entry point, starting with
  /// SetProperties__SWIG_100 for colr.
  /// </summary>
  public static Result SetProperties(CVideoReaderProperties properties, CMpeg4ColorInformation colr) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_100(CVideoReaderProperties.getCPtr(properties), CMpeg4ColorInformation.getCPtr(colr)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg4AvidResolution ares) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_101(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg4AvidResolution.getCPtr(ares)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg4AvidDNxHR ahdr) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_102(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg4AvidDNxHR.getCPtr(ahdr)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Three configuration box types come next and call SetProperties__SWIG_103,
  /// SetProperties__SWIG_104 and SetProperties__SWIG_105.
  /// </summary>
  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg4DolbyVisionConfiguration dvcC) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_103(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg4DolbyVisionConfiguration.getCPtr(dvcC)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg4DolbyVisionElAvcConfiguration avcE) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_104(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg4DolbyVisionElAvcConfiguration.getCPtr(avcE)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg4DolbyVisionElHevcConfiguration hvcE) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_105(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg4DolbyVisionElHevcConfiguration.getCPtr(hvcE)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CCanopusProperties @extension) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_106(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CCanopusProperties.getCPtr(@extension)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CAv1Properties sample) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_107(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CAv1Properties.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CSonyNonRealTimeProperties @extension) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_108(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CSonyNonRealTimeProperties.getCPtr(@extension)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Frame-level structures begin here, calling SetProperties__SWIG_109 for a frame class and
  /// SetProperties__SWIG_110 to SetProperties__SWIG_112 for the frame handle types below.
  /// </summary>
  public static Result SetProperties(CVideoReaderProperties properties, CProResFrame frame) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_109(CVideoReaderProperties.getCPtr(properties), CProResFrame.getCPtr(frame)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CProResRawFrame frame) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_110(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CProResRawFrame.getCPtr(frame)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CDNxHDFrame frame) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_111(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CDNxHDFrame.getCPtr(frame)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CVideoReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CDifFrame frame) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_112(CVideoReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CDifFrame.getCPtr(frame)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The same CByteArray argument has three overloads: a CMediaProperties target
  /// (SetProperties__SWIG_113), an audio target (SetProperties__SWIG_114) and a video target
  /// (SetProperties__SWIG_115). Its bytes are not read on the managed side.
  /// </summary>
  public static Result SetProperties(CMediaProperties properties, CByteArray decoderSpecificInfo) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_113(CMediaProperties.getCPtr(properties), CByteArray.getCPtr(decoderSpecificInfo)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CAudioReaderProperties properties, CByteArray decoderSpecificInfo) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_114(CAudioReaderProperties.getCPtr(properties), CByteArray.getCPtr(decoderSpecificInfo)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CVideoReaderProperties properties, CByteArray decoderSpecificInfo) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_115(CVideoReaderProperties.getCPtr(properties), CByteArray.getCPtr(decoderSpecificInfo)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Subtitle targets start here and reuse descriptor types seen above. The program map, language,
  /// subtitle, teletext and caption descriptors call SetProperties__SWIG_116 through
  /// SetProperties__SWIG_120.
  /// </summary>
  public static Result SetProperties(CSubtitleReaderProperties properties, CMpeg2ProgramMapElement program) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_116(CSubtitleReaderProperties.getCPtr(properties), CMpeg2ProgramMapElement.getCPtr(program)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CSubtitleReaderProperties properties, CMpeg2LanguageDescriptor descriptor) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_117(CSubtitleReaderProperties.getCPtr(properties), CMpeg2LanguageDescriptor.getCPtr(descriptor)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CSubtitleReaderProperties properties, CMpeg2DvbSubtitleDescriptor descriptor) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_118(CSubtitleReaderProperties.getCPtr(properties), CMpeg2DvbSubtitleDescriptor.getCPtr(descriptor)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CSubtitleReaderProperties properties, CMpeg2DvbTeletextDescriptor descriptor) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_119(CSubtitleReaderProperties.getCPtr(properties), CMpeg2DvbTeletextDescriptor.getCPtr(descriptor)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result SetProperties(CSubtitleReaderProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg2AribCaptionDescriptor descriptor) {
    Result ret = new Result(ModulePINVOKE.CMpegContainerReader_SetProperties__SWIG_120(CSubtitleReaderProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg2AribCaptionDescriptor.getCPtr(descriptor)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks ModulePINVOKE.new_CMpegContainerReader for a fresh native object and passes true, so this
  /// wrapper owns it and Dispose deletes it.
  /// </summary>
  public CMpegContainerReader() : this(ModulePINVOKE.new_CMpegContainerReader(), true) {
    // Runs after the chained constructor has already stored the pointer. If the native constructor
    // recorded an error, the exception escapes and the caller gets no reference, but the finalizer
    // still later runs Dispose(false), which deletes any non-zero pointer that was stored.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}
}
