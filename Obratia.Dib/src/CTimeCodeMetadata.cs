/*
 * Wraps a native time-code metadata element so managed code can do several things with it. It
 * reads and sets the time code, the VITC line, the repeat flag, the user-group bytes and the SMPTE
 * 12M form. It also reads and writes the element through binary readers and writers. Each instance
 * holds two handles to one native object: the upcast pointer given to the base class and its own
 * swigCPtr, which every instance call here passes to ModulePINVOKE. After each native call, an
 * exception that ModulePINVOKE recorded as pending is rethrown, so a native failure surfaces as a
 * managed exception instead of a returned value.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CTimeCodeMetadata : COrderedMetadataElement {
  /// <summary>
  /// Hides the base field: it keeps this type's own native pointer, while the base holds the
  /// pointer converted by CTimeCodeMetadata_SWIGUpcast; Dispose zeroes it.
  /// </summary>
  internal new HandleRef swigCPtr;

  /// <summary>
  /// cPtr must point to a native CTimeCodeMetadata; with cMemoryOwn true, this wrapper deletes that
  /// object when disposed.
  /// </summary>
  public CTimeCodeMetadata(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CTimeCodeMetadata_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument maps to a zero handle, so native calls get a null pointer instead of a
  /// NullReferenceException here.
  /// </summary>
  public new static HandleRef getCPtr(CTimeCodeMetadata obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock keeps two concurrent Dispose calls from both deleting; once the handle is zero, a
    // repeat call skips straight to the base.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // The owning flag is cleared before the delete and before base.Dispose runs, so the base
          // sees the object as no longer owned.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CTimeCodeMetadata(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  static public void AutoUpcast(ref CTimeCodeMetadata dibObject) {
  }

  static public CTimeCodeMetadata Upcast(CObject dibObject) {
    if(dibObject == null) {
      return null;
    }

    // Acquire is called on the source first because the new wrapper is marked as owner and will
    // delete the interface pointer when disposed.
    dibObject.Acquire();
    CTimeCodeMetadata ret = new CTimeCodeMetadata(dibObject.GetInterfaceCPtr().Handle, true);
    CTimeCodeMetadata.AutoUpcast(ref ret);
    return ret;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Read once from native code when the class is initialised, so comparisons use the native value
  /// instead of a hard-coded one.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CTimeCodeMetadata_Type_get();
  static public Result AddDeformatterActions(SWIGTYPE_p_Obratia__Dib__CMetadataDeformatter deformatter) {
    // Static, so it acts on the given deformatter and needs no instance; the returned Result is
    // owned by the caller.
    Result ret = new Result(ModulePINVOKE.CTimeCodeMetadata_AddDeformatterActions(SWIGTYPE_p_Obratia__Dib__CMetadataDeformatter.getCPtr(deformatter)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  static public CTimeCodeMetadata Create(uint type) {
    IntPtr cPtr = ModulePINVOKE.CTimeCodeMetadata_Create(type);
    // When native Create returns a zero pointer, the result is null, so callers must check it
    // before use.
    CTimeCodeMetadata ret = (cPtr == IntPtr.Zero) ? null : new CTimeCodeMetadata(cPtr, true);
    CTimeCodeMetadata.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  static public bool IsTimeCodeType(uint type) {
    bool ret = ModulePINVOKE.CTimeCodeMetadata_IsTimeCodeType(type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Copy constructor: native code builds a new object from element, and this wrapper owns the
  /// copy.
  /// </summary>
  public CTimeCodeMetadata(CTimeCodeMetadata element) : this(ModulePINVOKE.new_CTimeCodeMetadata__SWIG_2(CTimeCodeMetadata.getCPtr(element)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CTimeCodeMetadata() : this(ModulePINVOKE.new_CTimeCodeMetadata__SWIG_3(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CTimeCodeMetadata_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a Result, while SetVitcRepeat below returns nothing, so only the line setter can
  /// report failure this way.
  /// </summary>
  public Result SetVitcLine(byte value) {
    Result ret = new Result(ModulePINVOKE.CTimeCodeMetadata_SetVitcLine(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetVitcLine() {
    byte ret = ModulePINVOKE.CTimeCodeMetadata_GetVitcLine(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetVitcRepeat(bool value) {
    ModulePINVOKE.CTimeCodeMetadata_SetVitcRepeat(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool ShouldVitcRepeat() {
    bool ret = ModulePINVOKE.CTimeCodeMetadata_ShouldVitcRepeat(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gives the time code as four separate bytes; the native call assigns all four out values.
  /// </summary>
  public void GetTimeCode(out byte hours, out byte minutes, out byte seconds, out byte frames) {
    ModulePINVOKE.CTimeCodeMetadata_GetTimeCode__SWIG_0(swigCPtr, out hours, out minutes, out seconds, out frames);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetTimeCode(byte hours, byte minutes, byte seconds, byte frames) {
    ModulePINVOKE.CTimeCodeMetadata_SetTimeCode__SWIG_0(swigCPtr, hours, minutes, seconds, frames);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a new owned CTimeCode built from this element using the given frame rate.
  /// </summary>
  public CTimeCode GetTimeCode(Rational64 frame_rate) {
    CTimeCode ret = new CTimeCode(ModulePINVOKE.CTimeCodeMetadata_GetTimeCode__SWIG_1(swigCPtr, Rational64.getCPtr(frame_rate)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the Rational64 overload, but the rate is given as time_scale and frame_duration plus a
  /// modulus, all passed to native code unchanged.
  /// </summary>
  public CTimeCode GetTimeCode(long time_scale, long frame_duration, int modulus) {
    CTimeCode ret = new CTimeCode(ModulePINVOKE.CTimeCodeMetadata_GetTimeCode__SWIG_2(swigCPtr, time_scale, frame_duration, modulus), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTimeCode(CTimeCode value) {
    ModulePINVOKE.CTimeCodeMetadata_SetTimeCode__SWIG_1(swigCPtr, CTimeCode.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void GetUserGroupData(out byte ug12, out byte ug34, out byte ug56, out byte ug78) {
    ModulePINVOKE.CTimeCodeMetadata_GetUserGroupData(swigCPtr, out ug12, out ug34, out ug56, out ug78);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetUserGroupData(byte ug12, byte ug34, byte ug56, byte ug78) {
    ModulePINVOKE.CTimeCodeMetadata_SetUserGroupData(swigCPtr, ug12, ug34, ug56, ug78);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// data must be unmanaged memory of at least length bytes that stays owned by the caller; the
  /// outcome comes back only in the Result.
  /// </summary>
  public Result GetSmpte12M(IntPtr data, int length) {
    Result ret = new Result(ModulePINVOKE.CTimeCodeMetadata_GetSmpte12M(swigCPtr, data, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetSmpte12M(IntPtr data, int length) {
    Result ret = new Result(ModulePINVOKE.CTimeCodeMetadata_SetSmpte12M(swigCPtr, data, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Obratia__Dib__CTimeCodeUserGroupMetadata GetUserGroup() {
    IntPtr cPtr = ModulePINVOKE.CTimeCodeMetadata_GetUserGroup(swigCPtr);
    // Wrapped with cMemoryOwn false, so disposing the returned object never deletes the native
    // user group; it is null when native code returns a zero pointer.
    SWIGTYPE_p_Obratia__Dib__CTimeCodeUserGroupMetadata ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CTimeCodeUserGroupMetadata(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetUserGroup(SWIGTYPE_p_Obratia__Dib__CTimeCodeUserGroupMetadata user) {
    Result ret = new Result(ModulePINVOKE.CTimeCodeMetadata_SetUserGroup(swigCPtr, SWIGTYPE_p_Obratia__Dib__CTimeCodeUserGroupMetadata.getCPtr(user)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Insert(CMetadataElement element) {
    Result ret = new Result(ModulePINVOKE.CTimeCodeMetadata_Insert(swigCPtr, CMetadataElement.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Extract(uint type, out CMetadataElement element) {
    // An 8-byte unmanaged slot receives the native out pointer; it is zeroed first so a slot the
    // native side never writes reads as no element.
    IntPtr __out = Marshal.AllocHGlobal(8);
    HandleRef element_base_cptr = new HandleRef(this, __out);
    Marshal.WriteIntPtr(__out, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CTimeCodeMetadata_Extract(swigCPtr, type, element_base_cptr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr element_base_ptr_out = Marshal.ReadIntPtr(__out);
      Marshal.FreeHGlobal(__out);

      // Example: if native code leaves the slot at zero, element is null; otherwise the new
      // wrapper owns the extracted element and deletes it on Dispose.
      if (element_base_ptr_out == IntPtr.Zero) {
        element = null;
      } else {
        element = new CMetadataElement(element_base_ptr_out, true);
        CMetadataElement.AutoUpcast(ref element);
      }

    }
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CTimeCodeMetadata_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// length is an int here, unlike the ushort length the descriptor classes take.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CTimeCodeMetadata_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CTimeCodeMetadata_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result ReadSmpte12M(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CTimeCodeMetadata_ReadSmpte12M__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result ReadSmpte12M(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CTimeCodeMetadata_ReadSmpte12M__SWIG_1(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Works like Extract: the CByteArray comes back through an 8-byte slot, is owned by the caller,
  /// and is null if native code wrote nothing.
  /// </summary>
  public Result WriteSmpte12M(out CByteArray buffer) {
    IntPtr __out = Marshal.AllocHGlobal(8);
    HandleRef buffer_base_cptr = new HandleRef(this, __out);
    Marshal.WriteIntPtr(__out, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CTimeCodeMetadata_WriteSmpte12M__SWIG_0(swigCPtr, buffer_base_cptr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr buffer_base_ptr_out = Marshal.ReadIntPtr(__out);
      Marshal.FreeHGlobal(__out);

      if (buffer_base_ptr_out == IntPtr.Zero) {
        buffer = null;
      } else {
        buffer = new CByteArray(buffer_base_ptr_out, true);
        CByteArray.AutoUpcast(ref buffer);
      }

    }
  }

  public Result WriteSmpte12M(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CTimeCodeMetadata_WriteSmpte12M__SWIG_1(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CTimeCodeMetadata_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
