/*
 * Wraps a native video sample object for managed callers. Each wrapper holds a handle to the
 * native object, and each method passes that handle to a native entry point, then rethrows any
 * exception the native side left pending. Ownership is tracked per wrapper, so Dispose deletes the
 * native object only when this wrapper owns it. The constructor hands an upcast pointer to the
 * CMediaSample base and keeps the original pointer for its own calls. The static MergeFields and
 * SplitIntoFields return samples through unmanaged pointer slots and wrap each non-zero result as
 * an owned CVideoSample.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CVideoSample : CMediaSample {
  /// <summary>
  /// Handle to the native object as this class sees it. The base class keeps its own upcast
  /// pointer, and Dispose resets this one to zero.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by CVideoSample_SWIGUpcast, while this class stores
  /// cPtr unchanged. cMemoryOwn decides whether Dispose will delete the native object.
  /// </summary>
  public CVideoSample(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CVideoSample_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CVideoSample obj) {
    // A null wrapper maps to a zero handle, so passing null to a native call sends a null pointer
    // instead of throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Under the lock, swigCMemOwn is cleared before delete, so a second Dispose finds a zero
    // handle and deletes nothing. base.Dispose still runs each time so the base wrapper can
    // release its own pointer.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CVideoSample(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Its body is empty, so calls to it leave the reference as it is.
  /// </summary>
  public static void AutoUpcast(ref CVideoSample dibObject)
  {
  }

  public static CVideoSample Upcast(CObject dibObject)
  {
    if (dibObject == null)
    {
      return null;
    }
    // Acquire is called on the source before a wrapper is built with ownership set, because that
    // wrapper's Dispose calls the native delete while dibObject remains in use by the caller.
    dibObject.Acquire();
    CVideoSample upcastedObject = new CVideoSample(dibObject.GetInterfaceCPtr().Handle, true);
    CVideoSample.AutoUpcast(ref upcastedObject);
    return upcastedObject;
  }

  public object DebugProperties
  {
    get
    {
        return Module.DebugProperties.Create(this);
    }
  }

  public static SWIGTYPE_p_p_char PictureType {
    get {
      IntPtr cPtr = ModulePINVOKE.CVideoSample_PictureType_get();
      // A zero pointer yields null. Otherwise the wrapper is built with ownership false, so
      // disposing it never deletes the native value.
      SWIGTYPE_p_p_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_p_char(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static SWIGTYPE_p_p_char PictureStructure {
    get {
      IntPtr cPtr = ModulePINVOKE.CVideoSample_PictureStructure_get();
      SWIGTYPE_p_p_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_p_char(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static Result MergeFields(CVideoProperties properties, CVideoSample field1, CVideoSample field2, out CVideoSample frame) {
    // An 8-byte unmanaged slot receives the native out pointer. It is zeroed first, so if the
    // native call stores nothing, the finally block reads zero and frame becomes null.
    IntPtr tempObject_frame = Marshal.AllocHGlobal(8);
    var tempIntPtr_frame = new HandleRef(tempObject_frame, tempObject_frame);
    Marshal.WriteIntPtr(tempObject_frame, IntPtr.Zero); 
    try
    { 
        Result ret = new Result(ModulePINVOKE.CVideoSample_MergeFields(CVideoProperties.getCPtr(properties), CVideoSample.getCPtr(field1), CVideoSample.getCPtr(field2), tempIntPtr_frame), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
    }
    finally
    {
        // This block runs whether the call returns or a pending exception is rethrown, so the slot
        // is freed and frame is assigned on both paths. A non-zero pointer becomes a CVideoSample
        // that owns its native object.
        IntPtr cPtr_frame = Marshal.ReadIntPtr(tempObject_frame); 
        Marshal.FreeHGlobal(tempObject_frame);

        if(cPtr_frame == IntPtr.Zero) {
          frame = null;
        } else {
          frame = new CVideoSample(cPtr_frame, true);
          CVideoSample.AutoUpcast(ref frame);
        }
    } 
  }

  public static Result SplitIntoFields(CVideoProperties properties, CVideoSample frame, out CVideoSample field1, out CVideoSample field2) {
    // Each out field gets its own zeroed slot, using the same pattern as MergeFields. The finally
    // block reads and frees them one at a time, so field1 can be null while field2 is set, or the
    // reverse.
    IntPtr tempObject_field1 = Marshal.AllocHGlobal(8);
    var tempIntPtr_field1 = new HandleRef(tempObject_field1, tempObject_field1);
    Marshal.WriteIntPtr(tempObject_field1, IntPtr.Zero); 
    IntPtr tempObject_field2 = Marshal.AllocHGlobal(8);
    var tempIntPtr_field2 = new HandleRef(tempObject_field2, tempObject_field2);
    Marshal.WriteIntPtr(tempObject_field2, IntPtr.Zero); 
    try
    { 
        Result ret = new Result(ModulePINVOKE.CVideoSample_SplitIntoFields(CVideoProperties.getCPtr(properties), CVideoSample.getCPtr(frame), tempIntPtr_field1, tempIntPtr_field2), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
    }
    finally
    {
        IntPtr cPtr_field1 = Marshal.ReadIntPtr(tempObject_field1); 
        Marshal.FreeHGlobal(tempObject_field1);

        if(cPtr_field1 == IntPtr.Zero) {
          field1 = null;
        } else {
          field1 = new CVideoSample(cPtr_field1, true);
          CVideoSample.AutoUpcast(ref field1);
        }
        IntPtr cPtr_field2 = Marshal.ReadIntPtr(tempObject_field2); 
        Marshal.FreeHGlobal(tempObject_field2);

        if(cPtr_field2 == IntPtr.Zero) {
          field2 = null;
        } else {
          field2 = new CVideoSample(cPtr_field2, true);
          CVideoSample.AutoUpcast(ref field2);
        }
    } 
  }

  /// <summary>
  /// Passes the given sample's handle, or zero if sample is null, to the native constructor, and
  /// takes ownership of the native object it returns.
  /// </summary>
  public CVideoSample(CVideoSample sample) : this(ModulePINVOKE.new_CVideoSample__SWIG_0(CVideoSample.getCPtr(sample)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CVideoSample() : this(ModulePINVOKE.new_CVideoSample__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The chained constructor runs first, so the native object is already wrapped and owned before
  /// any pending native exception is checked here.
  /// </summary>
  public CVideoSample(int type, long duration, int offset) : this(ModulePINVOKE.new_CVideoSample__SWIG_2(type, duration, offset), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CVideoSample_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These values are fetched from the native library once, when the class is initialised. Because
  /// they are static readonly rather than const, they cannot be used as switch case labels.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CVideoSample_Type_get();
  public static readonly int I = ModulePINVOKE.CVideoSample_I_get();
  public static readonly int P = ModulePINVOKE.CVideoSample_P_get();
  public static readonly int B = ModulePINVOKE.CVideoSample_B_get();
  public static readonly int PictureTypeMask = ModulePINVOKE.CVideoSample_PictureTypeMask_get();
  public static readonly int Idr = ModulePINVOKE.CVideoSample_Idr_get();
  public static readonly int Frame = ModulePINVOKE.CVideoSample_Frame_get();
  public static readonly int UpperField = ModulePINVOKE.CVideoSample_UpperField_get();
  public static readonly int LowerField = ModulePINVOKE.CVideoSample_LowerField_get();

  public int GetFrameNumber() {
    int ret = ModulePINVOKE.CVideoSample_GetFrameNumber(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetFrameNumber(int value) {
    // The native status comes back as a Result owned by the caller. Only a pending native
    // exception becomes a managed exception.
    Result ret = new Result(ModulePINVOKE.CVideoSample_SetFrameNumber(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetPictureType(bool extended) {
    int ret = ModulePINVOKE.CVideoSample_GetPictureType__SWIG_0(swigCPtr, extended);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetPictureType() {
    int ret = ModulePINVOKE.CVideoSample_GetPictureType__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetPictureType(int value) {
    Result ret = new Result(ModulePINVOKE.CVideoSample_SetPictureType(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetPictureStructure() {
    int ret = ModulePINVOKE.CVideoSample_GetPictureStructure(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetPictureStructure(int value) {
    Result ret = new Result(ModulePINVOKE.CVideoSample_SetPictureStructure(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetCompositionOffset() {
    int ret = ModulePINVOKE.CVideoSample_GetCompositionOffset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetCompositionOffset(int value) {
    Result ret = new Result(ModulePINVOKE.CVideoSample_SetCompositionOffset(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override long GetCompositionTime() {
    long ret = ModulePINVOKE.CVideoSample_GetCompositionTime(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AdjustTime(int offset) {
    Result ret = new Result(ModulePINVOKE.CVideoSample_AdjustTime(swigCPtr, offset), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetSize() {
    int ret = ModulePINVOKE.CVideoSample_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    // The reader wrapper is reduced to its handle, so a null reader is passed as a null pointer.
    Result ret = new Result(ModulePINVOKE.CVideoSample_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CVideoSample_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CProperties GetDescriptiveRepresentation() {
    IntPtr cPtr = ModulePINVOKE.CVideoSample_GetDescriptiveRepresentation(swigCPtr);
    // A zero pointer yields null, which AutoUpcast accepts. A non-zero pointer becomes a
    // CProperties that owns its native object, so the caller should dispose it.
    CProperties ret = (cPtr == IntPtr.Zero) ? null : new CProperties(cPtr, true);
    CProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
