using System;
using System.Runtime.InteropServices;


namespace Obratia.Dib {

/// Base class for metadata converter components.
/// CMetadataConverter serves as a base class for implementations of metadata processing in software.
public class CMetadataConverter : CMetadataTransformFilter {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base wrapper receives the pointer converted to the base type, while this class keeps the
  /// original pointer. Both use the ownership flag passed in.
  /// </summary>
  public CMetadataConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMetadataConverter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
  /// failing here.
  /// </summary>
  public static HandleRef getCPtr(CMetadataConverter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The ownership flag is cleared before the native delete, so a repeated Dispose deletes at most
  /// once. base.Dispose always runs, so the base wrapper also drops its own pointer.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMetadataConverter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMetadataConverter dibObject) {
  }

  /// Explicit upcast to this type from a CObject based type.
  /// The returned object is attached to the same internal DIB object as the source object,
  /// although it will have an independant reference count.
  /**
  * \param dibObject the source object whose type is being cast
  * \return null if the supplied dibObject is null.
  */
  public static CMetadataConverter Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    // The extra reference taken here belongs to the new owning wrapper. This is what gives it a
    // reference count independent of the source object's.
    dibObject.Acquire();
    CMetadataConverter cPtr = new CMetadataConverter(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref cPtr);
    return cPtr;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  [Obsolete("NoOutputSampleReady is deprecated.")]
  public static int NoOutputSampleReady = 1;
  [Obsolete("OutputSampleReady is deprecated.")]
  public static int OutputSampleReady = 2;
  [Obsolete("MoreOutputSamplesReady is deprecated.")]
  public static int MoreOutputSamplesReady = 4;

/// Convert a frame into some new format.
/**
* \param[in] inputSample the sample to convert.
* \param[in] sourceIndex the index of the input pin source
* \param[out] outputSample returns the resulting output sample
* \param[out] destIndex the destination pin that outputSample was read from.
* \param[in,out] options the associated processing options
* \return success or failure
* 
* If options has MoreOutputSamplesReady set, inputSample is not written and only the next
* pending output sample is read. On return, options is set to MoreOutputSamplesReady while
* output samples are still pending, otherwise to 0.
*/
  [Obsolete("Convert is deprecated, please use ReadSample/WriteSample instead.")]
  public virtual Result Convert(CMediaSample inputSample, int sourceIndex, out CMediaSample outputSample, out int destIndex, ref int options) {
    // destIndex stays 0, so ReadSample always reads from the first output pin. If the write fails,
    // outputSample is null and options is left unchanged.
    destIndex = 0;
    outputSample = null;

    Result result;
    // Only the MoreOutputSamplesReady bit (4) decides whether the write is skipped. Other bits in
    // options are ignored.
    if ((options & MoreOutputSamplesReady) == 0) {
      result = WriteSample(sourceIndex, inputSample);
      if (result.Failed())
        return result;
    }

    result = ReadSample(destIndex, out outputSample);
    if (result.Failed())
      return result;

    // options is overwritten, not combined, so it ends as exactly 4 or 0 and any other bits the
    // caller passed are dropped. Example: with options 4 and two samples pending, one sample is
    // read, one remains, and options stays 4.
    options = MoreOutputSamplesReady;
    if (GetPendingOutputSampleCount() == 0)
      options = 0;

    return result;
  }

  /// The DIB type identifier.
  public static readonly uint Type = ModulePINVOKE.CMetadataConverter_Type_get();

  /// Type checking.
  /**
  * \param type one of the CXType. This can be obtained by the IID of the form CXType::Type.
  * \return true if the class supports the CXType.
  * 
  * Type checking with IsType:
  * 
  * \code
  * bool supported = cFilterBase->IsType(CMetadataTransformFilter::Type);
  * \endcode
  */
  public override bool IsType(uint type) {
    // Native errors are recorded as pending during the call and rethrown here once it returns.
    bool ret = ModulePINVOKE.CMetadataConverter_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// List of supported output formats, addressed as fourcc codes.
  /**
  * return the list of supported formats for output pin.
  */
  public override CFourList GetOutputFormats() {
    IntPtr cPtr = ModulePINVOKE.CMetadataConverter_GetOutputFormats(swigCPtr);
    // A zero pointer comes back as null. Otherwise the new wrapper owns the returned list.
    CFourList ret = (cPtr == IntPtr.Zero) ? null : new CFourList(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
