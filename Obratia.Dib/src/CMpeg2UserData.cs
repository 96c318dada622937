/*
 * Wraps a native MPEG-2 user data element on top of the CMetadataElement wrapper. Static Detach
 * overloads take media properties plus a sample, access unit or coding unit. Some of them fill a
 * CMetadata, and the coding-unit forms return a single CMpeg2UserData through an out parameter.
 * Instance Attach and Detach pass this element together with properties and a video target. Size
 * and category constants are read from the native side once, at type initialization.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2UserData : CMetadataElement {
  /// <summary>
  /// Holds the pointer typed as the derived native class. The base wrapper keeps its own upcast
  /// pointer to the same object.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted to the base native type, and both wrappers share the
  /// same ownership flag.
  /// </summary>
  public CMpeg2UserData(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2UserData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2UserData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The derived delete runs first and clears the inherited swigCMemOwn, so base.Dispose sees false
  /// and deletes nothing again. It still zeroes the base handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2UserData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static readonly uint Type = ModulePINVOKE.CMpeg2UserData_Type_get();
  /// <summary>
  /// An instance value stored in the native object that can be both read and set, unlike the static
  /// readonly constants below. Each access is a native call.
  /// </summary>
  public int MPEG2_METADATA_SIZE {
    set {
      ModulePINVOKE.CMpeg2UserData_MPEG2_METADATA_SIZE_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = ModulePINVOKE.CMpeg2UserData_MPEG2_METADATA_SIZE_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Each constant is fetched from the native side when the type is initialized. Their numeric
  /// values are not visible from this code.
  /// </summary>
  public static readonly int ATSC_708_CC_59_94_FPS_SIZE = ModulePINVOKE.CMpeg2UserData_ATSC_708_CC_59_94_FPS_SIZE_get();
  public static readonly int ATSC_708_CC_29_97_FPS_SIZE = ModulePINVOKE.CMpeg2UserData_ATSC_708_CC_29_97_FPS_SIZE_get();
  public static readonly int ATSC_708_CC_23_976_FPS_SIZE = ModulePINVOKE.CMpeg2UserData_ATSC_708_CC_23_976_FPS_SIZE_get();
  public static readonly int SCTE20_CC_59_94_FPS_SIZE = ModulePINVOKE.CMpeg2UserData_SCTE20_CC_59_94_FPS_SIZE_get();
  public static readonly int SCTE20_CC_29_97_FPS_SIZE = ModulePINVOKE.CMpeg2UserData_SCTE20_CC_29_97_FPS_SIZE_get();
  public static readonly int SCTE21_CC_59_94_FPS_SIZE = ModulePINVOKE.CMpeg2UserData_SCTE21_CC_59_94_FPS_SIZE_get();
  public static readonly int SCTE21_CC_29_97_FPS_SIZE = ModulePINVOKE.CMpeg2UserData_SCTE21_CC_29_97_FPS_SIZE_get();
  /// <summary>
  /// Category values to compare against GetUserDataCategory on an instance.
  /// </summary>
  public static readonly int SequenceCategory = ModulePINVOKE.CMpeg2UserData_SequenceCategory_get();
  public static readonly int GopCategory = ModulePINVOKE.CMpeg2UserData_GopCategory_get();
  public static readonly int PictureCategory = ModulePINVOKE.CMpeg2UserData_PictureCategory_get();
  /// <summary>
  /// Each Detach overload maps to its own native entry point. The second argument's type alone
  /// decides which one is called.
  /// </summary>
  public static Result Detach(CMediaProperties properties, CMediaSample sample, CMetadata metadata) {
    Result ret = new Result(ModulePINVOKE.CMpeg2UserData_Detach__SWIG_0(CMediaProperties.getCPtr(properties), CMediaSample.getCPtr(sample), CMetadata.getCPtr(metadata)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result Detach(CMediaProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg1VideoAccessUnit access, CMetadata metadata) {
    Result ret = new Result(ModulePINVOKE.CMpeg2UserData_Detach__SWIG_1(CMediaProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg1VideoAccessUnit.getCPtr(access), CMetadata.getCPtr(metadata)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result Detach(CMediaProperties properties, SWIGTYPE_p_Obratia__Dib__CMpeg1VideoCodingUnit coding, out CMpeg2UserData item) {
    // Allocates an 8-byte unmanaged slot for the native side to write an object pointer into.
    IntPtr cPtr = Marshal.AllocHGlobal(8);
    HandleRef item_pNativeArray = new HandleRef(cPtr, cPtr );
    // Zeroes the slot first, so if the native call writes nothing, the out item comes back null
    // instead of holding garbage.
    Marshal.WriteIntPtr(cPtr, IntPtr.Zero);
    try {
      Result rv = new Result(ModulePINVOKE.CMpeg2UserData_Detach__SWIG_2(CMediaProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpeg1VideoCodingUnit.getCPtr(coding), item_pNativeArray), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return rv;
    } finally {
      IntPtr tCPtr = Marshal.ReadIntPtr(cPtr);
      Marshal.FreeHGlobal(cPtr);
      if (tCPtr == IntPtr.Zero) {
        item = null;
      } else {
        // Wrapped as owned, so the caller is responsible for disposing the returned item.
        item = new CMpeg2UserData(tCPtr, true);
        CMpeg2UserData.AutoUpcast(ref item);
      }
    }
  }

  public static Result Detach(CMediaProperties properties, CMpeg2VideoSample sample, CMetadata metadata) {
    Result ret = new Result(ModulePINVOKE.CMpeg2UserData_Detach__SWIG_3(CMediaProperties.getCPtr(properties), CMpeg2VideoSample.getCPtr(sample), CMetadata.getCPtr(metadata)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result Detach(CMediaProperties properties, CMpeg2VideoAccessUnit access, CMetadata metadata) {
    Result ret = new Result(ModulePINVOKE.CMpeg2UserData_Detach__SWIG_4(CMediaProperties.getCPtr(properties), CMpeg2VideoAccessUnit.getCPtr(access), CMetadata.getCPtr(metadata)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result Detach(CMediaProperties properties, CMpeg2VideoCodingUnit coding, out CMpeg2UserData item) {
    // This is the same slot handling as the MPEG-1 coding-unit overload above. Only the
    // coding-unit type and the native entry point differ.
    IntPtr cPtr = Marshal.AllocHGlobal(8);
    HandleRef item_pNativeArray = new HandleRef(cPtr, cPtr );
    Marshal.WriteIntPtr(cPtr, IntPtr.Zero);
    try {
      Result rv = new Result(ModulePINVOKE.CMpeg2UserData_Detach__SWIG_5(CMediaProperties.getCPtr(properties), CMpeg2VideoCodingUnit.getCPtr(coding), item_pNativeArray), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return rv;
    } finally {
      IntPtr tCPtr = Marshal.ReadIntPtr(cPtr);
      Marshal.FreeHGlobal(cPtr);
      if (tCPtr == IntPtr.Zero) {
        item = null;
      } else {
        item = new CMpeg2UserData(tCPtr, true);
        CMpeg2UserData.AutoUpcast(ref item);
      }
    }
  }

  public static Result GetTypeFromCodingUnit(CMpeg2VideoCodingUnit coding, out uint type) {
    // The type is a plain value marshalled straight into the out uint, so no unmanaged slot is
    // needed.
    Result ret = new Result(ModulePINVOKE.CMpeg2UserData_GetTypeFromCodingUnit(CMpeg2VideoCodingUnit.getCPtr(coding), out type), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /* DebugProperties property */
  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  public static void AutoUpcast(ref CMpeg2UserData dibObject) {
}

/* Upcast a CObject to its proper type. Ownership is passed to the caller so we need to acquire the base interface: */
  public static CMpeg2UserData Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    // Acquiring before wrapping gives the new owning wrapper its own reference. dibObject keeps
    // the reference it already holds.
    dibObject.Acquire();
    CMpeg2UserData ret = new CMpeg2UserData(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2UserData_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base Attach for a generic media sample. The overloads below add MPEG-2 sample,
  /// access unit and coding unit targets as new virtual methods.
  /// </summary>
  public override Result Attach(CMediaProperties properties, CMediaSample sample) {
    Result ret = new Result(ModulePINVOKE.CMpeg2UserData_Attach__SWIG_0(swigCPtr, CMediaProperties.getCPtr(properties), CMediaSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetUserDataCategory() {
    int ret = ModulePINVOKE.CMpeg2UserData_GetUserDataCategory(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Attach(CMediaProperties properties, CMpeg2VideoSample sample) {
    Result ret = new Result(ModulePINVOKE.CMpeg2UserData_Attach__SWIG_1(swigCPtr, CMediaProperties.getCPtr(properties), CMpeg2VideoSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Attach(CMediaProperties properties, CMpeg2VideoAccessUnit access) {
    Result ret = new Result(ModulePINVOKE.CMpeg2UserData_Attach__SWIG_2(swigCPtr, CMediaProperties.getCPtr(properties), CMpeg2VideoAccessUnit.getCPtr(access)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The coding-unit form takes CVideoProperties rather than CMediaProperties.
  /// </summary>
  public virtual Result Attach(CVideoProperties properties, CMpeg2VideoCodingUnit coding) {
    Result ret = new Result(ModulePINVOKE.CMpeg2UserData_Attach__SWIG_3(swigCPtr, CVideoProperties.getCPtr(properties), CMpeg2VideoCodingUnit.getCPtr(coding)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Detach(CVideoProperties properties, CMpeg2VideoCodingUnit coding) {
    // Unlike the static Detach overloads, this one passes this element's own pointer as the first
    // native argument.
    Result ret = new Result(ModulePINVOKE.CMpeg2UserData_Detach__SWIG_6(swigCPtr, CVideoProperties.getCPtr(properties), CMpeg2VideoCodingUnit.getCPtr(coding)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
