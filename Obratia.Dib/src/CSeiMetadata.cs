/*
 * Managed wrapper for a native SEI metadata element, layered on CMetadataElement. It keeps its own
 * handle to the derived native object while the base keeps the same object converted to its own
 * type. The base's swigCMemOwn flag is shared across both levels, so the native object is deleted
 * once. Static Detach overloads take video or media properties, an AVC or HEVC source of several
 * kinds and a CMetadata. Instance Attach and Detach overloads work on this element and are
 * overridden by subclasses. Every call here returns an owning Result and rethrows queued native
 * errors.
 */
namespace Obratia.Dib {

using System;

public class CSeiMetadata : CMetadataElement {
  /// <summary>
  /// Hides the base field. It holds the pointer of this class's native type, while the base's
  /// swigCPtr holds the pointer converted by CSeiMetadata_SWIGUpcast.
  /// </summary>
  private new System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// cPtr is converted before it reaches the base constructor, so each level stores a pointer of
  /// its own native type. CSeiPictureTimingMetadata passes its own converted pointer through this
  /// constructor the same way.
  /// </summary>
  public CSeiMetadata(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSeiMetadata_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(CSeiMetadata obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// When owned, this deletes through delete_CSeiMetadata and clears the shared flag before calling
  /// base.Dispose. The base therefore sees false and only zeroes its own handle, giving one delete
  /// per object. base.Dispose runs inside the lock even when this level's handle is already zero.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSeiMetadata(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CSeiMetadata dibObject) {
  }

  /// <summary>
  /// Null gives null. Otherwise the source is acquired, and a new owning wrapper is built on its
  /// interface pointer. The constructor then converts that pointer for the CMetadataElement level.
  /// </summary>
  public static CSeiMetadata Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CSeiMetadata ret = new CSeiMetadata(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// The static overloads are chosen by the compile-time types of the arguments, and each one calls
  /// its own numbered native entry point. Null arguments reach native code as zero handles. Each
  /// Result is created as owner of the native result object.
  /// </summary>
  public static Result Detach(CMediaProperties properties, CMediaSample sample, CMetadata metadata) {
    Result ret = new Result(ModulePINVOKE.CSeiMetadata_Detach__SWIG_0(CMediaProperties.getCPtr(properties), CMediaSample.getCPtr(sample), CMetadata.getCPtr(metadata)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result Detach(CVideoProperties properties, CMpeg2AvcSample sample, CMetadata metadata) {
    Result ret = new Result(ModulePINVOKE.CSeiMetadata_Detach__SWIG_1(CVideoProperties.getCPtr(properties), CMpeg2AvcSample.getCPtr(sample), CMetadata.getCPtr(metadata)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result Detach(CVideoProperties properties, CMpegAvcAccessUnit access, CMetadata metadata) {
    Result ret = new Result(ModulePINVOKE.CSeiMetadata_Detach__SWIG_2(CVideoProperties.getCPtr(properties), CMpegAvcAccessUnit.getCPtr(access), CMetadata.getCPtr(metadata)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result Detach(CVideoProperties properties, SWIGTYPE_p_Obratia__Dib__CMpegAvcSei nal, CMetadata metadata) {
    Result ret = new Result(ModulePINVOKE.CSeiMetadata_Detach__SWIG_3(CVideoProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpegAvcSei.getCPtr(nal), CMetadata.getCPtr(metadata)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result Detach(CVideoProperties properties, CMpegAvcSeiMessage message, CMetadata metadata) {
    Result ret = new Result(ModulePINVOKE.CSeiMetadata_Detach__SWIG_4(CVideoProperties.getCPtr(properties), CMpegAvcSeiMessage.getCPtr(message), CMetadata.getCPtr(metadata)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result Detach(CVideoProperties properties, CMpeg2HevcSample sample, CMetadata metadata) {
    Result ret = new Result(ModulePINVOKE.CSeiMetadata_Detach__SWIG_5(CVideoProperties.getCPtr(properties), CMpeg2HevcSample.getCPtr(sample), CMetadata.getCPtr(metadata)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result Detach(CVideoProperties properties, CMpegHevcAccessUnit access, CMetadata metadata) {
    Result ret = new Result(ModulePINVOKE.CSeiMetadata_Detach__SWIG_6(CVideoProperties.getCPtr(properties), CMpegHevcAccessUnit.getCPtr(access), CMetadata.getCPtr(metadata)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result Detach(CVideoProperties properties, SWIGTYPE_p_Obratia__Dib__CMpegHevcSei nal, CMetadata metadata) {
    Result ret = new Result(ModulePINVOKE.CSeiMetadata_Detach__SWIG_7(CVideoProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpegHevcSei.getCPtr(nal), CMetadata.getCPtr(metadata)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result Detach(CVideoProperties properties, SWIGTYPE_p_Obratia__Dib__CMpegHevcSeiMessage message, CMetadata metadata) {
    Result ret = new Result(ModulePINVOKE.CSeiMetadata_Detach__SWIG_8(CVideoProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpegHevcSeiMessage.getCPtr(message), CMetadata.getCPtr(metadata)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base check so the test runs on this level's handle through CSeiMetadata_IsType.
  /// </summary>
  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CSeiMetadata_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the generic attach. The two overloads after it are new virtual entry points for AVC
  /// and HEVC access units, and CSeiPictureTimingMetadata overrides both of them.
  /// </summary>
  public override Result Attach(CMediaProperties properties, CMediaSample sample) {
    Result ret = new Result(ModulePINVOKE.CSeiMetadata_Attach__SWIG_0(swigCPtr, CMediaProperties.getCPtr(properties), CMediaSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Attach(CVideoProperties properties, CMpegAvcAccessUnit access) {
    Result ret = new Result(ModulePINVOKE.CSeiMetadata_Attach__SWIG_1(swigCPtr, CVideoProperties.getCPtr(properties), CMpegAvcAccessUnit.getCPtr(access)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Attach(CVideoProperties properties, CMpegHevcAccessUnit access) {
    Result ret = new Result(ModulePINVOKE.CSeiMetadata_Attach__SWIG_2(swigCPtr, CVideoProperties.getCPtr(properties), CMpegHevcAccessUnit.getCPtr(access)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This instance Detach differs from the static forms by taking two arguments instead of three.
  /// CSeiPictureTimingMetadata overrides both instance overloads.
  /// </summary>
  public virtual Result Detach(CVideoProperties properties, CMpegAvcSeiMessage message) {
    Result ret = new Result(ModulePINVOKE.CSeiMetadata_Detach__SWIG_9(swigCPtr, CVideoProperties.getCPtr(properties), CMpegAvcSeiMessage.getCPtr(message)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Detach(CVideoProperties properties, SWIGTYPE_p_Obratia__Dib__CMpegHevcSeiMessage message) {
    Result ret = new Result(ModulePINVOKE.CSeiMetadata_Detach__SWIG_10(swigCPtr, CVideoProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpegHevcSeiMessage.getCPtr(message)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code when the class is first initialized. Pass it to IsType to test an
  /// element against this class.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CSeiMetadata_Type_get();
}

}
